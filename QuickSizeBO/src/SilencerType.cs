/*
 * Silencer type identified by a name. The constants give the CRITICAL, HOSPITAL and USER keys.
 */
using System;

namespace QuickSizeBO
{
    public class SilencerType : Translatable
    {
        public const String SILENCER_CRITICAL = "CRITICAL";
        public const String SILENCER_HOSPITAL = "HOSPITAL";
        public const String SILENCER_USER = "USER";

        public String name { get; set; }
    }
}
