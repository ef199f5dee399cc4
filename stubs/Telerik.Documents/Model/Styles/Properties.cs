// Stands in for the vendor's flow-document library (Telerik document processing): character and paragraph
// formatting. A null local value means the property is not set here.

using System.Collections.Generic;
using System.Windows;

namespace Telerik.Windows.Documents.Flow.Model.Styles
{
	/// <summary>
	/// One formatting property; its local value is null when it is not set.
	/// </summary>
	public class StyleProperty<T>
	{
		public T LocalValue { get; set; }
	}

	public class CharacterProperties
	{
		public StyleProperty<FontWeight?> FontWeight { get; } = new StyleProperty<FontWeight?>();

		/// <summary>
		/// Size in device independent pixels.
		/// </summary>
		internal StyleProperty<double?> FontSize { get; } = new StyleProperty<double?>();

		internal StyleProperty<string> FontFamily { get; } = new StyleProperty<string>();

		internal StyleProperty<string> StyleId { get; } = new StyleProperty<string>();

		/// <summary>
		/// Copies every property that is set in the source.
		/// </summary>
		public void CopyPropertiesFrom(CharacterProperties source)
		{
			FontWeight.LocalValue = source.FontWeight.LocalValue ?? FontWeight.LocalValue;
			FontSize.LocalValue = source.FontSize.LocalValue ?? FontSize.LocalValue;
			FontFamily.LocalValue = source.FontFamily.LocalValue ?? FontFamily.LocalValue;
			StyleId.LocalValue = source.StyleId.LocalValue ?? StyleId.LocalValue;
		}
	}

	public class ParagraphSpacing
	{
		/// <summary>
		/// Space above the paragraph in device independent pixels; null when not set.
		/// </summary>
		public double? SpacingBefore { get; set; }

		public double? SpacingAfter { get; set; }
	}

	/// <summary>
	/// A tab stop: position in device independent pixels, alignment named as in DOCX (left, center, right...).
	/// </summary>
	internal struct TabStop
	{
		internal double Position;
		internal string Alignment;
	}

	public class TabStopCollection
	{
		internal readonly List<TabStop> Items = new List<TabStop>();

		internal TabStopCollection()
		{
		}

		public TabStopCollection(TabStopCollection copyFrom)
		{
			Items.AddRange(copyFrom.Items);
		}
	}
}
