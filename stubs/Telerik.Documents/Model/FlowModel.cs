// Stands in for the vendor's flow-document library (Telerik document processing): the document model
// that the report code fills from a template. Written from its callers; only the members they use.

using System.Collections.Generic;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace Telerik.Windows.Documents.Flow.Model
{
	/// <summary>
	/// A flow document: a list of sections.
	/// </summary>
	public class RadFlowDocument
	{
		public List<Section> Sections { get; } = new List<Section>();

		/// <summary>
		/// The template's style definitions (DOCX styles part), kept as they were read.
		/// </summary>
		internal string StylesXml;

		/// <summary>
		/// Appends the sections of the source document. The first appended section runs on from the
		/// last one here, so a page break the source starts with is what separates the two.
		/// </summary>
		public void Merge(RadFlowDocument source)
		{
			if (Sections.Count > 0 && source.Sections.Count > 0)
			{
				source.Sections[0].StartType = "continuous";
			}

			Sections.AddRange(source.Sections);
			StylesXml = StylesXml ?? source.StylesXml;
		}
	}

	/// <summary>
	/// A section: blocks with one page setup. Lengths are in device independent pixels (1/96 inch).
	/// </summary>
	public class Section
	{
		public List<BlockBase> Blocks { get; } = new List<BlockBase>();

		internal double PageWidth = 793.7, PageHeight = 1122.5;
		internal double MarginLeft = 96, MarginTop = 96, MarginRight = 96, MarginBottom = 96;

		/// <summary>
		/// How the section starts (DOCX section type); null starts it on a new page.
		/// </summary>
		internal string StartType;
	}

	public abstract class BlockBase
	{
	}

	public class Paragraph : BlockBase
	{
		public List<InlineBase> Inlines { get; } = new List<InlineBase>();

		public TabStopCollection TabStops { get; internal set; } = new TabStopCollection();

		public ParagraphSpacing Spacing { get; } = new ParagraphSpacing();

		internal string StyleId;
	}

	public abstract class InlineBase
	{
	}

	/// <summary>
	/// Text with one set of character properties; a tab is held as '\t'.
	/// </summary>
	public class Run : InlineBase
	{
		internal Run(string text)
		{
			Text = text;
		}

		public string Text { get; }

		public CharacterProperties Properties { get; } = new CharacterProperties();
	}

	public enum BreakType
	{
		LineBreak,
		PageBreak
	}

	public class Break : InlineBase
	{
		internal Break(BreakType breakType)
		{
			BreakType = breakType;
		}

		internal BreakType BreakType { get; }
	}
}
