/*
 * Recent project entry holding the id, the name, the file path and the last update time.
 */
using System;

namespace QuickSizeBO
{
    public class LastProjectInfo
    {
        public int id { get; set; }

        public String name { get; set; }

        public DateTime last_update { get; set; }

        public String path { get; set; }
    }
}
