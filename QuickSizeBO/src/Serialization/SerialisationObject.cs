/*
 * Top-level saved shape: the project settings plus the root of the load tree.
 */
using QuickSizeBO;

namespace QuicksizeBO.Serialization
{
    public class SerialisationObject
    {
        public ProjectModel project;
        public FileLoadItem root;
    }
}
