/*
 * Tree node used to save loads. Each item wraps one load and owns a child list, which the
 * constructor creates empty rather than null.
 */
using System.Collections.Generic;
using QuickSizeBO;

namespace QuicksizeBO.Serialization
{
    public class FileLoadItem
    {
        public ALoadInfos LoadData;
        public List<FileLoadItem> children;

        public FileLoadItem()
        {
            children = new List<FileLoadItem>();
        }
    }
}
