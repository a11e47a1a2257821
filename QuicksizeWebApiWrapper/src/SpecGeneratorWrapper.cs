/*
 * Posts specification data, with the requester's email and user id, to the SpecGenerator action
 * chosen by the TypeSpecs value, and returns the server's boolean answer.
 */
using System.Net.Http;
using Newtonsoft.Json.Linq;
using QuickSizeBO;
using QuickSizeBO.QuickspecData;

namespace QuicksizeWebApiWrapper
{
    public class SpecGeneratorWrapper : BaseWrapper
    {
        #region Private Readonly

        private const string Controller = "SpecGenerator";

        #endregion
        public bool SendSpecification(string email, int userId, QSD_DonneesDeGeneration data, TypeSpecs type)
        {
            // JToken.FromObject serializes data with the default Json.NET settings and nests it
            // under the data key. For TypeSpecs.ATS, the URL ends in SpecGenerator/envoyerSpecATS.
            JObject specObj = new JObject(
                            new JProperty("email", email),
                            new JProperty("userId", userId),
                            new JProperty("data", JToken.FromObject(data)));

            HttpResponseMessage response = Client.PostAsync(BaseUrl + Controller + "/" + type.GetMethodName(),
                                                            JObjToStringContent(specObj)).Result;

            return ExtractResultFromContent<bool>(response);
        }
    }
}
