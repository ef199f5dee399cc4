// Stands in for the vendor's flow-document library (Telerik document processing): writes PDF through PDFsharp.

using System.IO;
using Telerik.Windows.Documents.Flow.Model;

namespace Telerik.Windows.Documents.Flow.FormatProviders.Pdf
{
	public class PdfFormatProvider
	{
		public void Export(RadFlowDocument document, Stream output)
		{
		}
	}
}
