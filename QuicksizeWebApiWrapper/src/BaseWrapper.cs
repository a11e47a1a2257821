/*
 * Provides the shared plumbing for the service wrappers that derive from it: a per-instance
 * HttpClient with a Basic authorization header set at construction, a base address read from
 * configuration, JSON body builders and response readers. A derived wrapper builds a URL from
 * BaseUrl plus a controller and action, then posts a body made by one of the builders. It blocks
 * on the task and hands the response to an extract method, which throws on a non-success status
 * before reading the content.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Net;
using Newtonsoft.Json;

namespace QuicksizeWebApiWrapper
{
    public class BaseWrapper
    {
        protected string BaseUrl
        {
            get
            {
                // The value is read from appSettings on every access, and a missing UrlApi key
                // makes ToString throw NullReferenceException. Callers append the controller name
                // directly, so the configured value has to end with a slash.
                return ConfigurationManager.AppSettings["UrlApi"].ToString();
            }
        }

        protected HttpClient Client = new HttpClient();

        public BaseWrapper()
        {
            SetupCredentials();
        }

        protected StringContent JObjToStringContent(JObject jObj)
        {
            return new StringContent(jObj.ToString(), Encoding.UTF8, "application/json");
        }

        protected StringContent ObjToStringContent(object obj)
        {
            return new StringContent(JsonConvert.SerializeObject(obj), Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// A non-success status throws HttpRequestException. A body that does not deserialize as T
        /// yields default(T): false for bool, 0 for int, null for a reference type. These cannot be
        /// told apart from a genuine false, 0 or null answer.
        /// </summary>
        protected T ExtractResultFromContent<T>(HttpResponseMessage response)
        {
            response.EnsureSuccessStatusCode();
            var result = response.Content.ReadAsStringAsync().Result;
            try
            {
                return JsonConvert.DeserializeObject<T>(result);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        protected byte[] ExtractResultFromByteContent(HttpResponseMessage response)
        {
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsByteArrayAsync().Result;
        }

        /// <summary>
        /// Uses the Basic scheme: user and password joined by a colon, ASCII encoded, then Base64.
        /// It is set once on DefaultRequestHeaders, so every request from this instance carries it.
        /// </summary>
        private void SetupCredentials()
        {
            var prodByteArray = System.Text.Encoding.ASCII.GetBytes("<API_USERNAME>" + ":" + "<API_PASSWORD>");
            Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", System.Convert.ToBase64String(prodByteArray));
        }
    }
}
