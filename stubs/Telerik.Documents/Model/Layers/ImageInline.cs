// Stands in for the vendor's flow-document library (Telerik document processing): an image placed in the
// line of text.

using System.Windows;

namespace Telerik.Windows.Documents.Flow.Model.Layers
{
	public class ImageInline : InlineBase
	{
		internal ImageInline(byte[] data, string extension, Size size)
		{
			Data = data;
			Extension = extension;
			Size = size;
		}

		/// <summary>
		/// The encoded image file, e.g. PNG bytes.
		/// </summary>
		internal byte[] Data { get; }

		internal string Extension { get; }

		/// <summary>
		/// Shown size in device independent pixels.
		/// </summary>
		internal Size Size { get; }
	}
}
