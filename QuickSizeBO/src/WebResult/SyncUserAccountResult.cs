/*
 * Outcome of a user account sync: status flags, an IdWeb integer and an ErrorMessage string. Flags
 * default to false, IdWeb to 0 and ErrorMessage to null.
 */
using System;

namespace QuickSizeBO.WebResult
{
    public class SyncUserAccountResult
    {
        public Boolean UserAccountAlreadyExists { get; set; }
        public Boolean UserAccountCreated { get; set; }
        public Boolean InvalidPassword { get; set; }
        public Boolean IsSynchronized { get; set; }

        public Boolean LoginPasswordAlreadyExists { get; set; }
        public Boolean EmailAlreadyExists { get; set; }
        public Int32 IdWeb { get; set; }
        public String ErrorMessage { get; set; }
    }
}
