/*
 * Result holding two booleans, CanUpdate and UpdateAvailable, both false unless set.
 */
using System;

namespace QuickSizeBO.WebResult
{
    public class CheckUpdateResult
    {
        public Boolean CanUpdate { get; set; }
        public Boolean UpdateAvailable { get; set; }
    }
}
