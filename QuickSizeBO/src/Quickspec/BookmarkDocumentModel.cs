/*
 * Pairs a bookmark string with a document string, and both start as null.
 */
namespace QuickSizeBO.Quickspec
{
    public class BookmarkDocumentModel
    {
        public string bookmark { get; set; }
        public string document { get; set; }
    }
}
