// Stand-in for Aspose.Words (see Document.cs): the node tree, a view over the OpenXml elements.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public class Node
    {
        internal OpenXmlElement Element;
        internal Document Owner;

        internal Node(OpenXmlElement e, Document doc) { Element = e; Owner = doc; }

        // Property elements (pPr, rPr, sectPr...) are not nodes.
        internal static bool IsNodeElement(OpenXmlElement e)
        {
            return !(e is W.SectionProperties || e is W.ParagraphProperties || e is W.RunProperties || e is W.TableProperties
                || e is W.TableGrid || e is W.TableRowProperties || e is W.TableCellProperties);
        }

        internal static Node Wrap(OpenXmlElement e, Document doc)
        {
            if (e == null) return null;
            if (e is W.Document) return doc;
            if (e is W.Body) return new Body(e, doc);
            if (e is W.Paragraph) return new Paragraph(e, doc);
            if (e is W.Table) return new Tables.Table(e, doc);
            if (e is W.BookmarkStart) return new BookmarkStart(e, doc);
            if (e is W.BookmarkEnd) return new BookmarkEnd(e, doc);
            // Any element with children becomes a CompositeNode, so a run counts as composite
            // here, unlike Aspose.Words.
            return e.HasChildren ? new CompositeNode(e, doc) : new Node(e, doc);
        }

        public NodeType NodeType
        {
            get
            {
                // Only these four types are told apart; a body, run or cell gives Other here.
                return Element is W.Paragraph ? NodeType.Paragraph : Element is W.Table ? NodeType.Table
                    : Element is W.BookmarkStart ? NodeType.BookmarkStart : Element is W.BookmarkEnd ? NodeType.BookmarkEnd : NodeType.Other;
            }
        }

        public CompositeNode ParentNode { get { return (CompositeNode)Wrap(Element.Parent, Owner); } }

        public Document Document { get { return Owner; } }

        public Node NextSibling { get { return Wrap(Element.ElementsAfter().FirstOrDefault(IsNodeElement), Owner); } }

        public bool IsComposite { get { return this is CompositeNode; } }

        public override bool Equals(object obj) { return obj is Node n && n.Element == Element; }

        public override int GetHashCode() { return Element.GetHashCode(); }
    }

    public class CompositeNode : Node, IEnumerable<Node>
    {
        internal CompositeNode(OpenXmlElement e, Document doc) : base(e, doc) { }

        public Node FirstChild { get { return Wrap(Element.ChildElements.FirstOrDefault(IsNodeElement), Owner); } }

        public bool HasChildNodes { get { return Element.ChildElements.Any(IsNodeElement); } }

        public Node InsertAfter(Node newChild, Node refChild)
        {
            // A null refChild throws here, while Aspose.Words then inserts at the start.
            refChild.Element.InsertAfterSelf(newChild.Element);
            return newChild;
        }

        // All nodes of the type below this one, in document order.
        public NodeCollection GetChildNodes(NodeType type, bool isDeep)
        {
            var elements = isDeep ? Element.Descendants() : Element.ChildElements;
            // The collection is a copy taken at this call, not live as in Aspose.Words.
            return new NodeCollection(elements.Where(IsNodeElement).Select(e => Wrap(e, Owner)).Where(n => type == NodeType.Any || n.NodeType == type).ToList());
        }

        public IEnumerator<Node> GetEnumerator()
        {
            return Element.ChildElements.Where(IsNodeElement).Select(e => Wrap(e, Owner)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class NodeCollection
    {
        private readonly List<Node> _nodes;
        internal NodeCollection(List<Node> nodes) { _nodes = nodes; }

        public int IndexOf(Node node) { return _nodes.IndexOf(node); }
    }

    public class BookmarkStart : Node
    {
        internal BookmarkStart(OpenXmlElement e, Document doc) : base(e, doc) { }

        public Bookmark Bookmark { get { return new Bookmark((W.BookmarkStart)Element, Owner); } }
    }

    public class BookmarkEnd : Node
    {
        internal BookmarkEnd(OpenXmlElement e, Document doc) : base(e, doc) { }

        public string Name { get { return Owner.Element.Descendants<W.BookmarkStart>().FirstOrDefault(s => s.Id?.Value == ((W.BookmarkEnd)Element).Id?.Value)?.Name; } }
    }
}
