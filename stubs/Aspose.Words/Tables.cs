// Stand-in for Aspose.Words (see Document.cs): tables (w:tbl) as the builder makes them.
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words.Tables
{
    public enum CellVerticalAlignment { Center }

    public class Table : CompositeNode
    {
        internal Table(OpenXmlElement e, Document doc) : base(e, doc) { }

        // Outside and inside borders; the width is in points.
        public void SetBorders(LineStyle lineStyle, double lineWidth, System.Drawing.Color color)
        {
            var tblPr = Element.GetFirstChild<W.TableProperties>() ?? Element.PrependChild(new W.TableProperties());
            T Border<T>() where T : W.BorderType, new()
            {
                // lineStyle is ignored and every border is single, where Aspose.Words uses the
                // given style.
                return new T { Val = W.BorderValues.Single, Size = (uint)(lineWidth * 8), Color = string.Format("{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B) };
            }
            tblPr.TableBorders = new W.TableBorders(Border<W.TopBorder>(), Border<W.LeftBorder>(), Border<W.BottomBorder>(), Border<W.RightBorder>(),
                Border<W.InsideHorizontalBorder>(), Border<W.InsideVerticalBorder>());
        }
    }

    public class CellFormat
    {
        public CellVerticalAlignment? VerticalAlignment { internal get; set; }
    }
}
