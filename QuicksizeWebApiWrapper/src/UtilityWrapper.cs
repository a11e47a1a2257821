/*
 * Checks that the service is reachable through three GET endpoints under Utility, each reduced to
 * whether the status code signals success.
 */
using Newtonsoft.Json.Linq;

namespace QuicksizeWebApiWrapper
{
    public class UtilityWrapper : BaseWrapper
    {
        public bool Ping()
        {
            var response = Client.GetAsync(BaseUrl + "Utility/Ping").Result;

            if (response.IsSuccessStatusCode)
            {
                return true;
            }
            else
            {
                // On a failure status, the error body is read in full and dropped before returning
                // false.
                _ = response.Content.ReadAsStringAsync().Result;
                return false;
            }
        }

        public bool TestSync()
        {
            var response = Client.GetAsync(BaseUrl + "Utility/Test").Result;

            return response.IsSuccessStatusCode;
        }

        public bool TestAsync()
        {
            var response = Client.GetAsync(BaseUrl + "Utility/TestAsync").Result;

            return response.IsSuccessStatusCode;
        }
    }
}
