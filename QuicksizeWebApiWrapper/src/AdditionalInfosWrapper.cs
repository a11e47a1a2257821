/*
 * Sends a request with up to three optional files to the AdditionalInfos controller and reads back
 * a boolean answer. The scalar fields go in the query string. The files go as parts of a multipart
 * body. The call blocks until the server replies, then BaseWrapper checks the status and parses
 * the JSON.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using QuickSizeBO;
using Newtonsoft.Json.Linq;

namespace QuicksizeWebApiWrapper
{
    public class AdditionalInfosWrapper : BaseWrapper
    {
        #region Private Readonly

        private const string AdditionnalInfoController = "AdditionalInfos";

        #endregion

        public bool SubmitRequest(bool isRequest, string comments, int distributorID, string gensetID, int webID, byte[] projectFile, byte[] specFile, byte[] sizingFile)
        {
            // isRequest is formatted with bool.ToString, so it arrives as True or False. Only
            // comments and gensetID are escaped, each with null treated as an empty string; the
            // integers need no escaping.
            string url = string.Format("{0}{1}/SubmitRequest?isRequest={2}&comments={3}&distributorID={4}&gensetID={5}&webID={6}", BaseUrl, AdditionnalInfoController, isRequest, Uri.EscapeDataString(comments ?? string.Empty), distributorID, Uri.EscapeDataString(gensetID ?? string.Empty), webID);

            MultipartFormDataContent content = new MultipartFormDataContent();
            // Each null file is left out rather than added as an empty part, so the body holds
            // zero to three parts. When all three are null, an empty multipart body is still
            // posted.
            if (projectFile != null)
                content.Add(new ByteArrayContent(projectFile, 0, projectFile.Length), "projectFile", "projectFile");
            if (specFile != null)
                content.Add(new ByteArrayContent(specFile, 0, specFile.Length), "specFile", "specFile");
            if (sizingFile != null)
                content.Add(new ByteArrayContent(sizingFile, 0, sizingFile.Length), "sizingFile", "sizingFile");
           

            HttpResponseMessage response = Client.PostAsync(url, content).Result;
            return ExtractResultFromContent<bool>(response);
        }
    }
}
