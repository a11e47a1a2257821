// Stand-in for Aspose.Words (paid licence, not served): only the members PriceListEditV2 uses,
// doing the work on the WordprocessingML package through DocumentFormat.OpenXml. A document is read as a
// package whatever its file extension (the templates are named .doc). There is no page-layout engine:
// UpdatePageLayout and UpdateFields leave the fields as they are.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public enum NodeType { Any, Paragraph, Table, BookmarkStart, BookmarkEnd, Other }

    public enum ImportFormatMode { UseDestinationStyles }

    public class Document : CompositeNode
    {
        private readonly MemoryStream _stream = new MemoryStream();
        internal readonly WordprocessingDocument Package;
        internal MainDocumentPart Main { get { return Package.MainDocumentPart; } }

        public Document(string fileName) : base(null, null)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            _stream.Write(bytes, 0, bytes.Length);
            Package = WordprocessingDocument.Open(_stream, true);
            Element = Main.Document;
            Owner = this;
        }

        internal W.Body BodyElement { get { return Main.Document.Body; } }

        public IEnumerable<Section> Sections { get { return new[] { new Section(new Body(BodyElement, this)) }; } }

        public IEnumerable<Style> Styles
        {
            get
            {
                var part = Main.StyleDefinitionsPart;
                if (part == null) return new Style[0];
                return part.Styles.Elements<W.Style>().Select(s => new Style(s.StyleName?.Val?.Value ?? s.StyleId?.Value)).ToList();
            }
        }

        public Range Range { get { return new Range(this); } }

        // No page layout: fields keep the result they were written with.
        public void UpdatePageLayout() { }

        /// <summary>
        /// Empty here, unlike Aspose.Words, whose UpdateFields recalculates field results.
        /// </summary>
        public void UpdateFields() { }

        /// <summary>
        /// Writes the package as it is whatever the extension, whereas Aspose.Words picks the save
        /// format from the file extension.
        /// </summary>
        public void Save(string fileName)
        {
            using (Package.Clone(fileName)) { }
        }
    }

    public class Section
    {
        internal Section(Body body) { Body = body; }
        public Body Body { get; }
    }

    public class Body : CompositeNode
    {
        internal Body(OpenXmlElement e, Document doc) : base(e, doc) { }
    }

    public class Paragraph : CompositeNode
    {
        internal Paragraph(OpenXmlElement e, Document doc) : base(e, doc) { }

        public bool IsEndOfSection
        {
            get { return Element.Parent is W.Body && !Element.ElementsAfter().Any(IsNodeElement) || Element.GetFirstChild<W.ParagraphProperties>()?.SectionProperties != null; }
        }
    }

    public class Style
    {
        internal Style(string name) { Name = name; }
        public string Name { get; }
    }

    public class Range
    {
        private readonly Document _doc;
        internal Range(Document doc) { _doc = doc; }

        // A snapshot: the caller may remove bookmarks while going through it.
        public IEnumerable<Bookmark> Bookmarks
        {
            get { return _doc.Element.Descendants<W.BookmarkStart>().Select(s => new Bookmark(s, _doc)).ToList(); }
        }
    }

    public class NodeImporter
    {
        private readonly Document _src, _dst;
        private readonly Dictionary<string, string> _ids = new Dictionary<string, string>(); // bookmark id: source -> destination

        public NodeImporter(Document srcDoc, Document dstDoc, ImportFormatMode mode) { _src = srcDoc; _dst = dstDoc; }

        // Copies the node; bookmark and picture ids are renumbered and pictures copied into the destination package.
        // Style names are kept (the destination's styles apply); other parts (numbering, hyperlinks) are not copied.
        public Node ImportNode(Node srcNode, bool isImportChildren)
        {
            OpenXmlElement copy = srcNode.Element.CloneNode(isImportChildren);
            int next = _dst.Element.Descendants<W.BookmarkStart>().Select(b => int.TryParse(b.Id, out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            foreach (var s in copy.Descendants<W.BookmarkStart>()) { _ids[s.Id] = (next++).ToString(); s.Id = _ids[s.Id]; }
            foreach (var e in copy.Descendants<W.BookmarkEnd>()) if (_ids.ContainsKey(e.Id)) e.Id = _ids[e.Id];
            uint picture = _dst.Element.Descendants<DW.DocProperties>().Select(d => d.Id?.Value ?? 0).DefaultIfEmpty(0U).Max();
            foreach (var d in copy.Descendants<DW.DocProperties>()) d.Id = ++picture;
            foreach (var blip in copy.Descendants<DocumentFormat.OpenXml.Drawing.Blip>())
            {
                if (blip.Embed == null || !(_src.Main.GetPartById(blip.Embed) is ImagePart img)) continue;
                var part = _dst.Main.AddImagePart(img.ContentType);
                using (var s = img.GetStream()) part.FeedData(s);
                blip.Embed = _dst.Main.GetIdOfPart(part);
            }
            return Node.Wrap(copy, _dst);
        }
    }
}
