using QuickSizeBO.Helper;
using QuicksizeBO.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuickSizeBO.Helper
{
    public static class ProjectHelper
    {
        private static int nbChildren = 0;

        /// <summary>
        /// rmk: the first item of a project List is the current project which will have children
        /// the following items are the rest of the projects list from the folder with siblings to the current project
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        public static List<ALoadInfos> GetAllLoads(FileLoadItem root)
        {
            List<ALoadInfos> result = new List<ALoadInfos>();

            // A null root gives an empty list, never null. Every item's children must be non-null,
            // since it is enumerated and counted without a check.
            if(root == null) return result;

            // Order of the result: the root's own load, then each child's load followed by its
            // descendants, depth first.
            if (root.LoadData != null) result.Add(root.LoadData);

            // On a trouvé le parent, qui peut avoir des enfants...
            foreach (FileLoadItem item in root.children)
            {
                if (item.LoadData != null) result.Add(item.LoadData);
                // Children without a load are skipped, but their own children are still searched.
                if (item.children.Count > 0) GetChildrenReccursive(item, result);
            }


            return result;
        }

        /// <summary>
        /// Appends to result in place and returns that same list.
        /// </summary>
        private static List<ALoadInfos> GetChildrenReccursive(FileLoadItem item, List<ALoadInfos> result)
        {

            foreach (FileLoadItem sub in item.children)
            {

                if (sub.LoadData != null)
                {
                    result.Add(sub.LoadData);
                    Console.WriteLine(result.Count);
                }
                if (sub.children.Count > 0)
                {
                    GetChildrenReccursive(sub, result);
                }
            }

            return result;
        }
    }
}
