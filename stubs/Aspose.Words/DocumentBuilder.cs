// Stand-in for Aspose.Words (see Document.cs): the builder writes at a cursor inside a w:p.
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public enum ParagraphAlignment { Center }

    public enum LineStyle { Single }

    public class DocumentBuilder
    {
        private readonly Document _doc;
        private W.Paragraph _para;
        private OpenXmlElement _prev; // the cursor stands after it (null: at the start of the paragraph)
        private int _pos;             // index of the cursor, used when _prev has been removed since
        private W.Table _table;
        private W.TableRow _row;
        private W.Paragraph _afterTable;

        public DocumentBuilder(Document doc)
        {
            _doc = doc;
            Font = new Font();
            ParagraphFormat = new ParagraphFormat();
            CellFormat = new Tables.CellFormat();
            var body = doc.BodyElement;
            MoveTo(body.Descendants<W.Paragraph>().FirstOrDefault() ?? body.PrependChild(new W.Paragraph()));
        }

        public Font Font { get; }

        public ParagraphFormat ParagraphFormat { get; }

        public Tables.CellFormat CellFormat { get; }

        public Paragraph CurrentParagraph { get { return new Paragraph(_para, _doc); } }

        private void MoveTo(W.Paragraph para, OpenXmlElement prev = null)
        {
            _para = para;
            _prev = prev ?? para.ParagraphProperties;
            _pos = _prev == null ? 0 : _para.ChildElements.ToList().IndexOf(_prev) + 1;
        }

        private int Position()
        {
            if (_prev != null && _prev.Parent == _para) return _para.ChildElements.ToList().IndexOf(_prev) + 1;
            return Math.Max(_para.ParagraphProperties == null ? 0 : 1, Math.Min(_pos - 1, _para.ChildElements.Count));
        }

        private void Insert(OpenXmlElement e)
        {
            int i = Position();
            if (i < _para.ChildElements.Count) _para.ChildElements[i].InsertBeforeSelf(e); else _para.AppendChild(e);
            _prev = e;
            _pos = i + 1;
        }

        public bool MoveToBookmark(string name)
        {
            var start = _doc.Element.Descendants<W.BookmarkStart>().FirstOrDefault(s => s.Name?.Value == name);
            if (start == null) return false;
            if (start.Parent is W.Paragraph p) { MoveTo(p, start); return true; }
            p = start.ElementsAfter().Select(e => e as W.Paragraph ?? e.Descendants<W.Paragraph>().FirstOrDefault()).FirstOrDefault(x => x != null);
            if (p == null) return false;
            MoveTo(p);
            return true;
        }

        // Cursor just before the node (at the start of a paragraph).
        public void MoveTo(Node node)
        {
            if (node.Element is W.Paragraph p) { MoveTo(p); return; }
            var child = node.Element;
            while (!(child.Parent is W.Paragraph)) child = child.Parent;
            MoveTo((W.Paragraph)child.Parent, child.PreviousSibling());
        }

        // The paragraph and cell formats set on the builder apply to where the text goes.
        public void Write(string text)
        {
            // The alignment reaches the paragraph only when Write runs, and always as centered
            // whatever value was set; in Aspose.Words ParagraphFormat changes the current
            // paragraph as soon as it is set.
            if (ParagraphFormat.Alignment.HasValue)
                (_para.ParagraphProperties ?? _para.PrependChild(new W.ParagraphProperties())).Justification = new W.Justification { Val = W.JustificationValues.Center };
            if (CellFormat.VerticalAlignment.HasValue && _para.Parent is W.TableCell cell)
                (cell.TableCellProperties ?? cell.PrependChild(new W.TableCellProperties())).TableCellVerticalAlignment = new W.TableCellVerticalAlignment { Val = W.TableVerticalAlignmentValues.Center };
            Insert(new W.Run(Font.ToRunProperties(), new W.Text(text ?? "") { Space = SpaceProcessingModeValues.Preserve }));
        }

        // Splits the paragraph at the cursor; the cursor goes to the start of the second part, which is returned.
        public Paragraph InsertParagraph()
        {
            int i = Position();
            var next = new W.Paragraph();
            if (_para.ParagraphProperties != null) next.AppendChild(_para.ParagraphProperties.CloneNode(true));
            foreach (var e in _para.ChildElements.Skip(i).ToList()) { e.Remove(); next.AppendChild(e); }
            _para.InsertAfterSelf(next);
            MoveTo(next);
            return CurrentParagraph;
        }

        // The table goes before the paragraph holding the cursor; EndTable brings the cursor back there.
        public Tables.Table StartTable()
        {
            _afterTable = _para;
            _table = new W.Table(new W.TableProperties(new W.TableWidth { Type = W.TableWidthUnitValues.Auto, Width = "0" }));
            _para.InsertBeforeSelf(_table);
            _row = null;
            return new Tables.Table(_table, _doc);
        }

        /// <summary>
        /// InsertCell returns nothing here, while Aspose.Words returns the new cell.
        /// </summary>
        public void InsertCell()
        {
            if (_row == null) _row = _table.AppendChild(new W.TableRow());
            var para = new W.Paragraph();
            _row.AppendChild(new W.TableCell(para));
            MoveTo(para);
        }

        public void EndRow() { _row = null; }

        /// <summary>
        /// EndTable returns nothing here, while Aspose.Words returns the finished table.
        /// </summary>
        public void EndTable()
        {
            var first = _table.Elements<W.TableRow>().FirstOrDefault();
            var grid = new W.TableGrid();
            foreach (var c in first?.Elements<W.TableCell>() ?? Enumerable.Empty<W.TableCell>()) grid.AppendChild(new W.GridColumn());
            _table.TableProperties.InsertAfterSelf(grid);
            MoveTo(_afterTable);
        }

        public void InsertImage(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            string ext = Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant();
            var part = _doc.Main.AddImagePart("image/" + (ext == "jpg" ? "jpeg" : ext));
            using (var s = new MemoryStream(bytes)) part.FeedData(s);
            long cx = 600 * 9525L, cy = 400 * 9525L;
            // Only JPEG frame headers are read for the size, taken as pixels at 9525 EMU each; any
            // other format gets 600 by 400 pixels, whereas Aspose.Words reads the size of other
            // formats too. An image wider than 5486400 EMU is scaled down, so 1200 by 800 pixels
            // gives 5486400 by 3657600.
            for (int i = 2; i + 9 < bytes.Length && bytes[i] == 0xFF;)
            {
                int m = bytes[i + 1];
                if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                {
                    cy = (bytes[i + 5] << 8 | bytes[i + 6]) * 9525L;
                    cx = (bytes[i + 7] << 8 | bytes[i + 8]) * 9525L;
                    break;
                }
                i += 2 + (bytes[i + 2] << 8 | bytes[i + 3]);
            }
            if (cx > 5486400) { cy = cy * 5486400 / cx; cx = 5486400; }
            uint id = _doc.Element.Descendants<DW.DocProperties>().Select(d => d.Id?.Value ?? 0).DefaultIfEmpty(0U).Max() + 1;
            var picture = new PIC.Picture(
                new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = 0U, Name = Path.GetFileName(fileName) }, new PIC.NonVisualPictureDrawingProperties()),
                new PIC.BlipFill(new A.Blip { Embed = _doc.Main.GetIdOfPart(part) }, new A.Stretch(new A.FillRectangle())),
                new PIC.ShapeProperties(new A.Transform2D(new A.Offset { X = 0L, Y = 0L }, new A.Extents { Cx = cx, Cy = cy }),
                    new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle }));
            Insert(new W.Run(new W.Drawing(new DW.Inline(new DW.Extent { Cx = cx, Cy = cy }, new DW.DocProperties { Id = id, Name = "Picture " + id },
                new A.Graphic(new A.GraphicData(picture) { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })))));
        }

        // A simple field holding fieldValue as its result.
        public Fields.Field InsertField(string fieldCode, string fieldValue)
        {
            // Aspose.Words inserts a field as start, separator and end characters; here it is one
            // w:fldSimple, so Result is its inner text.
            var field = new W.SimpleField(new W.Run(new W.Text(fieldValue))) { Instruction = fieldCode };
            Insert(field);
            return new Fields.Field(field);
        }
    }

    public class Font
    {
        private System.Drawing.Color? _color;
        private bool _bold;
        private string _name;
        private double _size;

        public System.Drawing.Color Color { set { _color = value; } }

        public bool Bold { set { _bold = value; } }

        public string Name { set { _name = value; } }

        public double Size { set { _size = value; } }

        internal W.RunProperties ToRunProperties()
        {
            var rPr = new W.RunProperties();
            if (_name != null) rPr.AppendChild(new W.RunFonts { Ascii = _name, HighAnsi = _name });
            if (_bold) rPr.AppendChild(new W.Bold());
            if (_color.HasValue) rPr.AppendChild(new W.Color { Val = string.Format("{0:X2}{1:X2}{2:X2}", _color.Value.R, _color.Value.G, _color.Value.B) });
            if (_size > 0) rPr.AppendChild(new W.FontSize { Val = ((int)(_size * 2)).ToString() });
            return rPr;
        }
    }

    public class ParagraphFormat
    {
        public ParagraphAlignment? Alignment { internal get; set; }
    }
}

namespace Aspose.Words.Fields
{
    public class Field
    {
        private readonly W.SimpleField _field;
        internal Field(W.SimpleField field) { _field = field; }

        public string Result { get { return _field.InnerText; } }

        public void Remove() { _field.Remove(); }
    }
}
