// Stands in for the vendor's flow-document library (Telerik document processing): writes PDF through
// PDFsharp, laying out the flow document in lines and pages.

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Layers;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace Telerik.Windows.Documents.Flow.FormatProviders.Pdf
{
	/// <summary>
	/// Lays out paragraphs top to bottom in the section's margins: words wrap, tabs go to the paragraph's tab
	/// stops (else every half inch), images sit in the line, a page break or a section that starts on a new
	/// page begins a new page. Styles are not resolved. Where the system has no font of the asked family,
	/// DejaVu Sans is used.
	/// </summary>
	public class PdfFormatProvider
	{
		private const double PointsPerDip = 0.75;
		private const double DefaultFontSize = 11;
		private const double DefaultTabWidth = 36;

		private PdfDocument _pdf;
		private XGraphics _graphics;
		private Section _section;
		private double _y;
		private readonly List<Piece> _line = new List<Piece>();

		/// <summary>
		/// A word, spaces or an image placed in the current line, X from the left margin, in points.
		/// </summary>
		private class Piece
		{
			internal string Text;
			internal XFont Font;
			internal XImage Image;
			internal double X, Width, Height;
		}

		static PdfFormatProvider()
		{
			GlobalFontSettings.UseWindowsFontsUnderWindows = true;

			if (GlobalFontSettings.FallbackFontResolver == null)
			{
				GlobalFontSettings.FallbackFontResolver = new DejaVuFontResolver();
			}
		}

		public void Export(RadFlowDocument document, Stream output)
		{
			_pdf = new PdfDocument();
			_graphics = null;

			foreach (Section section in document.Sections)
			{
				_section = section;

				if (_graphics == null || section.StartType != "continuous")
				{
					NewPage();
				}

				foreach (Paragraph paragraph in section.Blocks.OfType<Paragraph>())
				{
					WriteParagraph(paragraph);
				}
			}

			_graphics?.Dispose();

			if (_pdf.PageCount == 0)
			{
				_pdf.AddPage();
			}

			_pdf.Save(output, false);
		}

		private void NewPage()
		{
			_graphics?.Dispose();
			PdfPage page = _pdf.AddPage();
			page.Width = XUnit.FromPoint(_section.PageWidth * PointsPerDip);
			page.Height = XUnit.FromPoint(_section.PageHeight * PointsPerDip);
			_graphics = XGraphics.FromPdfPage(page);
			_y = _section.MarginTop * PointsPerDip;
		}

		private void WriteParagraph(Paragraph paragraph)
		{
			double width = (_section.PageWidth - _section.MarginLeft - _section.MarginRight) * PointsPerDip;
			double x = 0;
			XFont font = new XFont("Arial", DefaultFontSize);
			_y += (paragraph.Spacing.SpacingBefore ?? 0) * PointsPerDip;

			foreach (InlineBase inline in paragraph.Inlines)
			{
				if (inline is Run run)
				{
					font = GetFont(run.Properties);

					foreach (Match match in Regex.Matches(run.Text, @"\t|[^\t ]+ *| +"))
					{
						if (match.Value == "\t")
						{
							x = paragraph.TabStops.Items.Select(t => t.Position * PointsPerDip).Where(p => p > x).DefaultIfEmpty((int)(x / DefaultTabWidth + 1) * DefaultTabWidth).Min();
						}
						else
						{
							Place(new Piece { Text = match.Value, Font = font, Width = _graphics.MeasureString(match.Value, font).Width, Height = font.GetHeight() }, ref x, width, font);
						}
					}
				}
				else if (inline is ImageInline image)
				{
					XImage xImage = XImage.FromStream(new MemoryStream(image.Data));
					double scale = System.Math.Min(1, width / (image.Size.Width * PointsPerDip));
					Place(new Piece { Image = xImage, Width = image.Size.Width * PointsPerDip * scale, Height = image.Size.Height * PointsPerDip * scale }, ref x, width, font);
				}
				else if (inline is Break lineBreak)
				{
					WriteLine(font);
					x = 0;

					if (lineBreak.BreakType == BreakType.PageBreak)
					{
						NewPage();
					}
				}
			}

			WriteLine(font);
			_y += (paragraph.Spacing.SpacingAfter ?? 0) * PointsPerDip;
		}

		/// <summary>
		/// Puts the piece at x in the current line, or at the start of the next line where it does not fit.
		/// </summary>
		private void Place(Piece piece, ref double x, double width, XFont font)
		{
			if (x + piece.Width > width && _line.Count > 0)
			{
				WriteLine(font);
				x = 0;
			}

			piece.X = x;
			_line.Add(piece);
			x += piece.Width;
		}

		/// <summary>
		/// Draws the current line, its pieces on a common bottom, below the last one or on a new page.
		/// An empty line takes the height of the font.
		/// </summary>
		private void WriteLine(XFont font)
		{
			double height = _line.Count == 0 ? font.GetHeight() : _line.Max(p => p.Height);

			if (_y + height > (_section.PageHeight - _section.MarginBottom) * PointsPerDip && _y > _section.MarginTop * PointsPerDip)
			{
				NewPage();
			}

			foreach (Piece piece in _line)
			{
				double left = _section.MarginLeft * PointsPerDip + piece.X;
				double top = _y + height - piece.Height;

				if (piece.Image != null)
				{
					_graphics.DrawImage(piece.Image, left, top, piece.Width, piece.Height);
				}
				else
				{
					_graphics.DrawString(piece.Text, piece.Font, XBrushes.Black, left, top, XStringFormats.TopLeft);
				}
			}

			_line.Clear();
			_y += height;
		}

		private static XFont GetFont(CharacterProperties properties)
		{
			double size = properties.FontSize.LocalValue * PointsPerDip ?? DefaultFontSize;
			bool bold = properties.FontWeight.LocalValue?.Weight >= 600;

			return new XFont(properties.FontFamily.LocalValue ?? "Arial", size, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
		}

		/// <summary>
		/// Gives DejaVu Sans (Debian's fonts-dejavu-core) for any family the system cannot give.
		/// </summary>
		private class DejaVuFontResolver : IFontResolver
		{
			public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
			{
				return new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans");
			}

			public byte[] GetFont(string faceName)
			{
				return File.ReadAllBytes(Path.Combine("/usr/share/fonts/truetype/dejavu", faceName + ".ttf"));
			}
		}
	}
}
