// Stands in for the vendor's flow-document library (Telerik document processing): the editor that inserts
// content at a position in a document. Written from its callers; only the members they use.

using System.IO;
using System.Windows;
using Telerik.Windows.Documents.Flow.Model.Layers;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace Telerik.Windows.Documents.Flow.Model.Editing
{
	/// <summary>
	/// Formatting the editor gives the paragraphs it creates.
	/// </summary>
	public class ParagraphFormatting
	{
		public StyleProperty<TabStopCollection> TabStops { get; } = new StyleProperty<TabStopCollection>();

		public StyleProperty<double?> SpacingBefore { get; } = new StyleProperty<double?>();

		public StyleProperty<double?> SpacingAfter { get; } = new StyleProperty<double?>();
	}

	/// <summary>
	/// Inserts content at a position: a paragraph and an index into its inlines.
	/// </summary>
	public class RadFlowDocumentEditor
	{
		private readonly RadFlowDocument _document;
		private Paragraph _paragraph;
		private int _index;

		/// <summary>
		/// Starts at the beginning of the document.
		/// </summary>
		public RadFlowDocumentEditor(RadFlowDocument document)
		{
			_document = document;

			if (document.Sections.Count == 0)
			{
				document.Sections.Add(new Section());
			}

			_paragraph = document.Sections[0].Blocks.Find(b => b is Paragraph) as Paragraph;

			if (_paragraph == null)
			{
				_paragraph = new Paragraph();
				document.Sections[0].Blocks.Insert(0, _paragraph);
			}
		}

		public ParagraphFormatting ParagraphFormatting { get; } = new ParagraphFormatting();

		/// <summary>
		/// Formatting given to the runs the editor inserts.
		/// </summary>
		public CharacterProperties CharacterFormatting { get; } = new CharacterProperties();

		public void MoveToParagraphStart(Paragraph paragraph)
		{
			_paragraph = paragraph;
			_index = 0;
		}

		public void InsertBreak(BreakType breakType)
		{
			Insert(new Break(breakType));
		}

		/// <summary>
		/// Inserts the text; each line break in it ends the paragraph and starts a new one.
		/// </summary>
		/// <returns>The last run inserted, or null when the text has no characters besides line breaks</returns>
		public Run InsertText(string text)
		{
			Run run = null;
			string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');

			for (int i = 0; i < lines.Length; i++)
			{
				if (i > 0)
				{
					SplitParagraph();
				}

				if (lines[i].Length > 0)
				{
					run = new Run(lines[i]);
					run.Properties.CopyPropertiesFrom(CharacterFormatting);
					Insert(run);
				}
			}

			return run;
		}

		/// <summary>
		/// Inserts an image read from the stream, shown at the size given in device independent pixels.
		/// </summary>
		public void InsertImageInline(Stream stream, string extension, Size size)
		{
			MemoryStream memoryStream = new MemoryStream();
			stream.CopyTo(memoryStream);
			Insert(new ImageInline(memoryStream.ToArray(), extension, size));
		}

		private void Insert(InlineBase inline)
		{
			_paragraph.Inlines.Insert(_index++, inline);
		}

		/// <summary>
		/// Moves what follows the position into a new paragraph after this one, which gets this one's
		/// style and the editor's paragraph formatting, and goes on at its start.
		/// </summary>
		private void SplitParagraph()
		{
			Paragraph next = new Paragraph
			{
				StyleId = _paragraph.StyleId,
				TabStops = ParagraphFormatting.TabStops.LocalValue ?? new TabStopCollection(_paragraph.TabStops)
			};
			next.Spacing.SpacingBefore = ParagraphFormatting.SpacingBefore.LocalValue ?? _paragraph.Spacing.SpacingBefore;
			next.Spacing.SpacingAfter = ParagraphFormatting.SpacingAfter.LocalValue ?? _paragraph.Spacing.SpacingAfter;
			next.Inlines.AddRange(_paragraph.Inlines.GetRange(_index, _paragraph.Inlines.Count - _index));
			_paragraph.Inlines.RemoveRange(_index, _paragraph.Inlines.Count - _index);

			foreach (Section section in _document.Sections)
			{
				int blockIndex = section.Blocks.IndexOf(_paragraph);

				if (blockIndex >= 0)
				{
					section.Blocks.Insert(blockIndex + 1, next);
					break;
				}
			}

			_paragraph = next;
			_index = 0;
		}
	}
}
