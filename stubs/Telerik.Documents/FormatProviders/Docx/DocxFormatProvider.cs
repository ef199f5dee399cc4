// Stands in for the vendor's flow-document library (Telerik document processing): reads and writes DOCX
// through the Open XML SDK (DocumentFormat.OpenXml).

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Layers;
using Telerik.Windows.Documents.Flow.Model.Styles;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Telerik.Windows.Documents.Flow.FormatProviders.Docx
{
	/// <summary>
	/// Converts between DOCX and the flow document: sections with their page setup, paragraphs with style,
	/// tab stops and spacing, runs with style, font, size and weight, tabs, breaks and images. Paragraphs in
	/// tables become plain paragraphs; other content is not kept.
	/// Lengths: DOCX twips are 1/15 and EMUs 9525 device independent pixels, font sizes are half points.
	/// </summary>
	public class DocxFormatProvider
	{
		private MainDocumentPart _mainPart;

		public RadFlowDocument Import(Stream input)
		{
			RadFlowDocument document = new RadFlowDocument();

			using (WordprocessingDocument package = WordprocessingDocument.Open(input, false))
			{
				_mainPart = package.MainDocumentPart;
				W.Body body = _mainPart.Document.Body;

				if (_mainPart.StyleDefinitionsPart != null)
				{
					using (StreamReader reader = new StreamReader(_mainPart.StyleDefinitionsPart.GetStream()))
					{
						// The styles part is kept only as raw XML text, and Export writes that
						// text back as the styles part; Telerik's provider instead parses it into
						// the document's StyleRepository.
						document.StylesXml = reader.ReadToEnd();
					}
				}

				Section section = new Section();

				foreach (W.Paragraph p in body.Descendants<W.Paragraph>().Where(p => !p.Ancestors<W.Paragraph>().Any()))
				{
					section.Blocks.Add(ImportParagraph(p));
					W.SectionProperties sectionProperties = p.ParagraphProperties?.GetFirstChild<W.SectionProperties>();

					if (sectionProperties != null)
					{
						ImportSection(section, sectionProperties);
						document.Sections.Add(section);
						section = new Section();
					}
				}

				ImportSection(section, body.GetFirstChild<W.SectionProperties>());
				document.Sections.Add(section);
			}

			return document;
		}

		public void Export(RadFlowDocument document, Stream output)
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				using (WordprocessingDocument package = WordprocessingDocument.Create(memoryStream, WordprocessingDocumentType.Document))
				{
					_mainPart = package.AddMainDocumentPart();
					W.Body body = new W.Body();
					_mainPart.Document = new W.Document(body);

					if (document.StylesXml != null)
					{
						using (StreamWriter writer = new StreamWriter(_mainPart.AddNewPart<StyleDefinitionsPart>().GetStream(FileMode.Create)))
						{
							writer.Write(document.StylesXml);
						}
					}

					for (int i = 0; i < document.Sections.Count; i++)
					{
						Section section = document.Sections[i];
						W.Paragraph last = null;

						foreach (Paragraph paragraph in section.Blocks.OfType<Paragraph>())
						{
							last = body.AppendChild(ExportParagraph(paragraph));
						}

						if (i == document.Sections.Count - 1)
						{
							body.AppendChild(ExportSection(section));
						}
						else
						{
							last = last ?? body.AppendChild(new W.Paragraph());
							(last.ParagraphProperties ?? last.PrependChild(new W.ParagraphProperties())).AppendChild(ExportSection(section));
						}
					}
				}

				memoryStream.WriteTo(output);
			}
		}

		private Paragraph ImportParagraph(W.Paragraph p)
		{
			Paragraph paragraph = new Paragraph();
			W.ParagraphProperties properties = p.ParagraphProperties;
			paragraph.StyleId = properties?.ParagraphStyleId?.Val;
			paragraph.Spacing.SpacingBefore = Twips(properties?.SpacingBetweenLines?.Before);
			paragraph.Spacing.SpacingAfter = Twips(properties?.SpacingBetweenLines?.After);

			foreach (W.TabStop tab in properties?.Tabs?.Elements<W.TabStop>() ?? Enumerable.Empty<W.TabStop>())
			{
				paragraph.TabStops.Items.Add(new TabStop { Position = (tab.Position?.Value ?? 0) / 15.0, Alignment = tab.Val?.InnerText ?? "left" });
			}

			// Runs are taken from any depth under this paragraph, except inside nested paragraphs,
			// so text inside a hyperlink becomes plain runs and the link itself is lost; Telerik's
			// provider imports hyperlinks as hyperlink fields.
			foreach (W.Run r in p.Descendants<W.Run>().Where(r => r.Ancestors<W.Paragraph>().First() == p))
			{
				string text = "";

				foreach (OpenXmlElement element in r.ChildElements)
				{
					InlineBase inline = null;

					if (element is W.Text t)
					{
						text += t.Text;
					}
					else if (element is W.TabChar)
					{
						text += "\t";
					}
					else if (element is W.Break br)
					{
						inline = new Break(br.Type?.Value == W.BreakValues.Page ? BreakType.PageBreak : BreakType.LineBreak);
					}
					else if (element is W.CarriageReturn)
					{
						inline = new Break(BreakType.LineBreak);
					}
					else if (element is W.Drawing drawing)
					{
						inline = ImportImage(drawing);
					}

					if (inline != null || element == r.LastChild)
					{
						if (text.Length > 0)
						{
							Run run = new Run(text);
							W.RunProperties runProperties = r.RunProperties;
							run.Properties.StyleId.LocalValue = runProperties?.RunStyle?.Val;
							run.Properties.FontFamily.LocalValue = runProperties?.RunFonts?.Ascii;

							if (runProperties?.FontSize?.Val != null)
							{
								run.Properties.FontSize.LocalValue = double.Parse(runProperties.FontSize.Val, CultureInfo.InvariantCulture) * 2 / 3;
							}

							if (runProperties?.Bold != null)
							{
								run.Properties.FontWeight.LocalValue = runProperties.Bold.Val == null || runProperties.Bold.Val.Value ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal;
							}

							paragraph.Inlines.Add(run);
							text = "";
						}

						if (inline != null)
						{
							paragraph.Inlines.Add(inline);
						}
					}
				}
			}

			return paragraph;
		}

		private ImageInline ImportImage(W.Drawing drawing)
		{
			string id = drawing.Descendants<A.Blip>().FirstOrDefault()?.Embed?.Value;
			DW.Extent extent = drawing.Descendants<DW.Extent>().FirstOrDefault();

			if (id == null || extent == null || !(_mainPart.GetPartById(id) is ImagePart part))
			{
				return null;
			}

			using (Stream stream = part.GetStream())
			{
				MemoryStream memoryStream = new MemoryStream();
				stream.CopyTo(memoryStream);
				string extension = part.ContentType.Substring(part.ContentType.IndexOf('/') + 1).Replace("jpeg", "jpg");

				return new ImageInline(memoryStream.ToArray(), extension, new System.Windows.Size(extent.Cx.Value / 9525.0, extent.Cy.Value / 9525.0));
			}
		}

		private static void ImportSection(Section section, W.SectionProperties properties)
		{
			W.PageSize size = properties?.GetFirstChild<W.PageSize>();
			W.PageMargin margin = properties?.GetFirstChild<W.PageMargin>();
			section.StartType = properties?.GetFirstChild<W.SectionType>()?.Val?.InnerText;

			if (size?.Width != null && size.Height != null)
			{
				section.PageWidth = size.Width.Value / 15.0;
				section.PageHeight = size.Height.Value / 15.0;
			}

			if (margin?.Left != null && margin.Top != null && margin.Right != null && margin.Bottom != null)
			{
				section.MarginLeft = margin.Left.Value / 15.0;
				section.MarginTop = margin.Top.Value / 15.0;
				section.MarginRight = margin.Right.Value / 15.0;
				section.MarginBottom = margin.Bottom.Value / 15.0;
			}
		}

		private static double? Twips(StringValue value)
		{
			return value?.Value == null ? (double?)null : double.Parse(value.Value, CultureInfo.InvariantCulture) / 15;
		}

		private W.Paragraph ExportParagraph(Paragraph paragraph)
		{
			W.ParagraphProperties properties = new W.ParagraphProperties();

			if (paragraph.StyleId != null)
			{
				properties.AppendChild(new W.ParagraphStyleId { Val = paragraph.StyleId });
			}

			if (paragraph.TabStops.Items.Count > 0)
			{
				properties.AppendChild(new W.Tabs(paragraph.TabStops.Items.Select(tab => new W.TabStop { Val = new W.TabStopValues(tab.Alignment), Position = (int)Math.Round(tab.Position * 15) })));
			}

			if (paragraph.Spacing.SpacingBefore != null || paragraph.Spacing.SpacingAfter != null)
			{
				properties.AppendChild(new W.SpacingBetweenLines { Before = TwipsText(paragraph.Spacing.SpacingBefore), After = TwipsText(paragraph.Spacing.SpacingAfter) });
			}

			W.Paragraph p = new W.Paragraph(properties);

			foreach (InlineBase inline in paragraph.Inlines)
			{
				if (inline is Run run)
				{
					p.AppendChild(ExportRun(run));
				}
				else if (inline is Break br)
				{
					p.AppendChild(new W.Run(new W.Break { Type = br.BreakType == BreakType.PageBreak ? W.BreakValues.Page : W.BreakValues.TextWrapping }));
				}
				else if (inline is ImageInline image)
				{
					p.AppendChild(new W.Run(ExportImage(image)));
				}
			}

			return p;
		}

		private static string TwipsText(double? value)
		{
			return value == null ? null : Math.Round(value.Value * 15).ToString(CultureInfo.InvariantCulture);
		}

		private static W.Run ExportRun(Run run)
		{
			CharacterProperties properties = run.Properties;
			W.RunProperties runProperties = new W.RunProperties();

			if (properties.StyleId.LocalValue != null)
			{
				runProperties.AppendChild(new W.RunStyle { Val = properties.StyleId.LocalValue });
			}

			if (properties.FontFamily.LocalValue != null)
			{
				runProperties.AppendChild(new W.RunFonts { Ascii = properties.FontFamily.LocalValue, HighAnsi = properties.FontFamily.LocalValue });
			}

			if (properties.FontWeight.LocalValue != null)
			{
				runProperties.AppendChild(new W.Bold { Val = properties.FontWeight.LocalValue.Value.Weight >= 600 });
			}

			if (properties.FontSize.LocalValue != null)
			{
				runProperties.AppendChild(new W.FontSize { Val = Math.Round(properties.FontSize.LocalValue.Value * 1.5).ToString(CultureInfo.InvariantCulture) });
			}

			W.Run r = new W.Run(runProperties);
			string[] parts = run.Text.Split('\t');

			for (int i = 0; i < parts.Length; i++)
			{
				if (i > 0)
				{
					r.AppendChild(new W.TabChar());
				}

				if (parts[i].Length > 0)
				{
					r.AppendChild(new W.Text(parts[i]) { Space = SpaceProcessingModeValues.Preserve });
				}
			}

			return r;
		}

		private W.Drawing ExportImage(ImageInline image)
		{
			ImagePart part = _mainPart.AddImagePart("image/" + image.Extension.Replace("jpg", "jpeg"));

			using (Stream stream = part.GetStream(FileMode.Create))
			{
				stream.Write(image.Data, 0, image.Data.Length);
			}

			string id = _mainPart.GetIdOfPart(part);
			uint number = (uint)_mainPart.ImageParts.Count();
			long cx = (long)Math.Round(image.Size.Width * 9525), cy = (long)Math.Round(image.Size.Height * 9525);

			return new W.Drawing(new DW.Inline(
				new DW.Extent { Cx = cx, Cy = cy },
				new DW.DocProperties { Id = number, Name = "Picture " + number },
				new A.Graphic(new A.GraphicData(new PIC.Picture(
					new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = number, Name = "Picture " + number }, new PIC.NonVisualPictureDrawingProperties()),
					new PIC.BlipFill(new A.Blip { Embed = id }, new A.Stretch(new A.FillRectangle())),
					new PIC.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = cx, Cy = cy }), new A.PresetGeometry { Preset = A.ShapeTypeValues.Rectangle })))
				{ Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
			{ DistanceFromTop = 0, DistanceFromBottom = 0, DistanceFromLeft = 0, DistanceFromRight = 0 });
		}

		private static W.SectionProperties ExportSection(Section section)
		{
			W.SectionProperties properties = new W.SectionProperties();

			if (section.StartType != null)
			{
				properties.AppendChild(new W.SectionType { Val = new W.SectionMarkValues(section.StartType) });
			}

			properties.AppendChild(new W.PageSize { Width = (uint)Math.Round(section.PageWidth * 15), Height = (uint)Math.Round(section.PageHeight * 15) });
			properties.AppendChild(new W.PageMargin { Left = (uint)Math.Round(section.MarginLeft * 15), Top = (int)Math.Round(section.MarginTop * 15), Right = (uint)Math.Round(section.MarginRight * 15), Bottom = (int)Math.Round(section.MarginBottom * 15) });

			return properties;
		}
	}
}
