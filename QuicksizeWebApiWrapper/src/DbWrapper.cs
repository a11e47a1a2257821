/*
 * Asks the Db controller whether newer data exists for a given version, and downloads the latest
 * compressed database as raw bytes.
 */
using Newtonsoft.Json.Linq;
using QuickSizeBO.WebResult;

namespace QuicksizeWebApiWrapper
{
    public class DbWrapper : BaseWrapper
    {
        #region Private Readonly

        private const string DbController = "Db";

        #endregion

        public CheckUpdateResult CheckForUpdates(int minorVersion, int majorVersion)
        {
            JObject request = new JObject(
                               new JProperty("minorVersion", minorVersion),
                               new JProperty("majorVersion", majorVersion));

            var response = Client.PostAsync(BaseUrl + DbController + "/CheckForDataUpdates", JObjToStringContent(request)).Result;

            return ExtractResultFromContent<CheckUpdateResult>(response);
        }

        /// <summary>
        /// GetByteArrayAsync throws HttpRequestException on a non-success status by itself, and the
        /// body is returned without JSON parsing. The uncrypted=false query value is fixed.
        /// </summary>
        public byte[] GetLastCompressedDb()
        {
            return Client.GetByteArrayAsync(BaseUrl + DbController + "/GetLastCompressedDatabase?uncrypted=false").Result;
        }
    }
}
