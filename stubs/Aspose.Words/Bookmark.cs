// Stand-in for Aspose.Words (see Document.cs): a bookmark is the w:bookmarkStart / w:bookmarkEnd pair of one id.
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public class Bookmark
    {
        private readonly W.BookmarkStart _start;
        private readonly Document _doc;

        internal Bookmark(W.BookmarkStart start, Document doc) { _start = start; _doc = doc; }

        /// <summary>
        /// Name can only be read here, while Aspose.Words also lets it be set to rename the
        /// bookmark.
        /// </summary>
        public string Name { get { return _start.Name?.Value; } }

        private W.BookmarkEnd End
        {
            get { return _doc.Element.Descendants<W.BookmarkEnd>().FirstOrDefault(e => e.Id?.Value == _start.Id?.Value); }
        }

        public BookmarkStart BookmarkStart { get { return new BookmarkStart(_start, _doc); } }

        public BookmarkEnd BookmarkEnd { get { return (BookmarkEnd)Node.Wrap(End, _doc); } }

        // Removes the two markers and keeps what lies between them.
        public void Remove()
        {
            var end = End;
            end?.Remove();
            if (_start.Parent != null) _start.Remove();
        }

        // Replaces what lies between the markers by one run (formatted as the first run it replaces).
        public string Text
        {
            // Text has only a setter here; in Aspose.Words it can also be read to get the text
            // between the markers.
            set
            {
                OpenXmlElement s = _start, e = End;
                if (e == null || s.Parent == null) return;
                var rPr = (s.NextSibling() as W.Run)?.RunProperties?.CloneNode(true);
                var sAncestors = s.Ancestors().ToList();
                var common = e.Ancestors().First(a => sAncestors.Contains(a));
                for (var x = s; x.Parent != common; x = x.Parent)
                    foreach (var after in x.ElementsAfter().ToList()) after.Remove();
                for (var x = e; x.Parent != common; x = x.Parent)
                    foreach (var before in x.ElementsBefore().Where(Node.IsNodeElement).ToList()) before.Remove();
                OpenXmlElement sTop = s, eTop = e;
                while (sTop.Parent != common) sTop = sTop.Parent;
                while (eTop.Parent != common) eTop = eTop.Parent;
                foreach (var between in sTop.ElementsAfter().TakeWhile(x => x != eTop).ToList()) between.Remove();
                if (sTop != eTop && s.Parent == sTop && sTop is W.Paragraph && e.Parent == eTop && eTop is W.Paragraph)
                {
                    foreach (var child in eTop.ChildElements.Where(Node.IsNodeElement).ToList()) { child.Remove(); s.Parent.AppendChild(child); }
                    eTop.Remove();
                }
                if (string.IsNullOrEmpty(value)) return;
                var run = new W.Run(new W.Text(value) { Space = SpaceProcessingModeValues.Preserve });
                if (rPr != null) run.PrependChild(rPr);
                if (s.Parent is W.Paragraph) s.InsertAfterSelf(run);
                else if (e.Parent is W.Paragraph) e.InsertBeforeSelf(run);
                else s.InsertAfterSelf(new W.Paragraph(run));
            }
        }
    }
}
