/*
 * Looks up a localized string by key, ignoring letter case and spaces in the requested key, from
 * the current thread culture's resource set.
 */
using System;
using System.Linq;
using System.Resources;
using System.Threading;

namespace QuicksizeTranslation
{
    public class ResourcesUtils
    {
        public static string GetResourceByKey(string Key)
        {
            try
            {
                var resource = new ResourceManager("QuicksizeTranslation.Resources", typeof(Resources).Assembly).GetResourceSet(Thread.CurrentThread.CurrentCulture, true, true);
                // Only the requested key loses its spaces, so "w" matches "W".
                var entry = resource.OfType<System.Collections.DictionaryEntry>().FirstOrDefault(e => e.Key.ToString().ToUpper() == Key.ToUpper().Replace(" ", ""));
                // A missing key leaves a default entry with a null Value, which yields the
                // placeholder text rather than an exception.
                return entry.Value != null ? entry.Value.ToString() : "#FIELD NOT FOUND#";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
