/*
 * Lists, downloads, uploads, shares and deletes web projects through the Project controller.
 * Lookups and deletion post small JSON bodies keyed by an id. Upload and sharing put their text
 * fields in an escaped query string and the project file in a multipart body. Each call blocks
 * until the reply arrives and relies on BaseWrapper to throw on a failed status; GetProject
 * returns raw bytes, while the others parse JSON.
 */
using Newtonsoft.Json.Linq;
using QuickSizeBO;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace QuicksizeWebApiWrapper
{
    public class ProjectWrapper : BaseWrapper
    {
        #region Private Readonly

        private const string ProjectController = "Project";

        #endregion

        /// <summary>
        /// idWeb is sent under the key id_web. A body that is not a project list yields null rather
        /// than an empty sequence, so callers must check before enumerating.
        /// </summary>
        public IEnumerable<ProjectInfoModel> GetWebProjects(int idWeb)
        {
            JObject request = new JObject(new JProperty("id_web", idWeb));

            HttpResponseMessage response = Client.PostAsync(BaseUrl + ProjectController + "/GetWebProjects", JObjToStringContent(request)).Result;

            return ExtractResultFromContent<IEnumerable<ProjectInfoModel>>(response);
        }

        /// <summary>
        /// The project file comes back as the raw response body with no JSON parsing, and an empty
        /// body gives an empty array.
        /// </summary>
        public byte[] GetProject(int idProject)
        {
            JObject request = new JObject(new JProperty("id", idProject));

            HttpResponseMessage response = Client.PostAsync(BaseUrl + ProjectController + "/GetProject", JObjToStringContent(request)).Result;
            return ExtractResultFromByteContent(response);
        }

        public bool UploadProject(int idWeb, string projectName, byte[] projectFile)
        {
            // projectName is escaped with null treated as empty, so spaces or ampersands in a name
            // cannot split the query.
            string url = BaseUrl + ProjectController + "/UploadProject?" + "idWeb=" + idWeb.ToString()
                                                                + "&projectName=" + Uri.EscapeDataString(projectName ?? string.Empty);
            MultipartFormDataContent content = new MultipartFormDataContent();
            // A null file is skipped, and the request is then posted with an empty multipart body.
            if (projectFile != null)
            {
                content.Add(new ByteArrayContent(projectFile, 0, projectFile.Length), "projectFile", "projectFile");
            }

            HttpResponseMessage response = Client.PostAsync(url, content).Result;
            return ExtractResultFromContent<bool>(response);
        }

        public bool SendAccessToProject(string projectName, int idWeb, string fromAddress, string firstName, string lastName, string toAddress, int idlng, byte[] projectFile)
        {
            // Follows the same pattern as UploadProject, with sender, recipient names, recipient
            // address and language added. Each string goes through Uri.EscapeDataString with null
            // mapped to an empty string.
            string url = BaseUrl + ProjectController + "/SendAccessToProject?" + "idWeb=" + idWeb.ToString()
                                                                + "&projectName=" + Uri.EscapeDataString(projectName ?? string.Empty)
                                                                + string.Format("&fromaddress={0}&firstname={1}&lastname={2}&toaddress={3}&idLng={4}",
                                                                                Uri.EscapeDataString(fromAddress ?? string.Empty),
                                                                                Uri.EscapeDataString(firstName ?? string.Empty),
                                                                                Uri.EscapeDataString(lastName ?? string.Empty),
                                                                                Uri.EscapeDataString(toAddress ?? string.Empty),
                                                                                idlng);
            MultipartFormDataContent content = new MultipartFormDataContent();
            if (projectFile != null)
            {
                content.Add(new ByteArrayContent(projectFile, 0, projectFile.Length), "projectFile", "projectFile");
            }

            HttpResponseMessage response = Client.PostAsync(url, content).Result;
            return ExtractResultFromContent<bool>(response);
        }

        /// <summary>
        /// Returns false both when the server answers false and when the body is not a JSON
        /// boolean.
        /// </summary>
        public bool DeleteWebProject(int id)
        {
            JObject request = new JObject(new JProperty("id", id));

            HttpResponseMessage response = Client.PostAsync(BaseUrl + ProjectController + "/DeleteWebProject", JObjToStringContent(request)).Result;
            return ExtractResultFromContent<bool>(response);
        }
    }
}
