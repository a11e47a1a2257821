/*
 * Wraps the User controller's account operations: duplicate checks, authentication, account
 * creation and synchronization, user lookup by id or reset token, and flags such as terms
 * acceptance. Most methods post a small hand-built JObject, while the two account-writing calls
 * serialize a whole UserModel. Each blocks on the reply. Most pass it to BaseWrapper's extractor,
 * but AcceptNewTermsAndConditions only inspects the status and LogLastConnectionDate ignores the
 * response.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuickSizeBO;
using QuickSizeBO.WebResult;

namespace QuicksizeWebApiWrapper
{
    public class UserWrapper : BaseWrapper
    {
        #region Private Readonly

        private const string UserController = "User";

        #endregion

        /// <summary>
        /// Returns true only when the body is the JSON literal true; a body that does not parse
        /// also gives false.
        /// </summary>
        public bool LoginPasswordAlreadyExist(string login, string password)
        {
            JObject request = new JObject(
                            new JProperty("login", login),
                            new JProperty("password", password));

            var response = Client.PostAsync(BaseUrl + UserController + "/LoginPasswordAlreadyExist",
                                            JObjToStringContent(request)).Result;

            return ExtractResultFromContent<bool>(response);
        }

        public bool EmailAlreadyexist(string email)
        {
            JObject request = new JObject(new JProperty("email", email));

            var response = Client.PostAsync(BaseUrl + UserController + "/emailAlreadyexist", JObjToStringContent(request)).Result;

            return ExtractResultFromContent<bool>(response);
        }

        /// <summary>
        /// Returns whatever number the server sends. An unparsable body gives 0, so a 0 result
        /// cannot be told apart from a real 0 answer.
        /// </summary>
        public int WebAuthentication(string login, string password, string email)
        {
            JObject request = new JObject(
                            new JProperty("login", login),
                            new JProperty("password", password),
                            new JProperty("email", email));

            var response = Client.PostAsync(BaseUrl + UserController + "/WebAuthentication", JObjToStringContent(request)).Result;

            return ExtractResultFromContent<int>(response);
        }

        public SyncUserAccountResult SynchronizeUserAccount(UserModel userModel)
        {
            // ObjToStringContent serializes the whole UserModel, so each of its serializable
            // properties is sent, unlike the hand-picked keys of the JObject requests.
            var response = Client.PostAsync(BaseUrl + UserController + "/SynchronizeUserAccount", ObjToStringContent(userModel)).Result;
            return ExtractResultFromContent<SyncUserAccountResult>(response);
        }

        public void LogLastConnectionDate(int idWebUser, string version)
        {
            var request = new JObject(
                           new JProperty("idWebUser", idWebUser),
                           new JProperty("version", version));

            // The response is discarded without a status check, so an error status is not reported
            // to the caller. Transport failures still surface, wrapped in AggregateException by
            // Result.
            _ = Client.PostAsync(BaseUrl + UserController + "/LogLastConnectionDate", JObjToStringContent(request)).Result;
        }

        public SyncUserAccountResult CreateUserAccount(UserModel userModel)
        {
            var response = Client.PostAsync(BaseUrl + UserController + "/CreateUserAccount", ObjToStringContent(userModel)).Result;
            return ExtractResultFromContent<SyncUserAccountResult>(response);
        }

        public UserModel GetWebUserInfo(int webUserId)
        {
            var request = new JObject(new JProperty("webUserID", webUserId));

            var response = Client.PostAsync(BaseUrl + UserController + "/GetWebUserInfo", JObjToStringContent(request)).Result;

            return ExtractResultFromContent<UserModel>(response);
        }

        /// <summary>
        /// Judges success by the status code alone and never reads the body. An error status
        /// returns false instead of throwing, as ExtractResultFromContent would.
        /// </summary>
        public bool AcceptNewTermsAndConditions(int webUserId)
        {
            JObject request = new JObject(new JProperty("webUserID", webUserId));

            var response = Client.PostAsync(BaseUrl + UserController + "/AcceptNewTermsAndConditions", JObjToStringContent(request)).Result;

            return response.IsSuccessStatusCode;
        }

        public bool SendPasswordToken(string email, int idLng)
        {
            // The language id travels under the key id_lng, with an underscore, unlike the
            // camel-case keys of the other requests.
            JObject request = new JObject(
                               new JProperty("email", email),
                               new JProperty("id_lng", idLng));

            var response = Client.PostAsync(BaseUrl + UserController + "/SendPasswordToken", JObjToStringContent(request)).Result;

            return ExtractResultFromContent<bool>(response);
        }

        /// <summary>
        /// Both token and email are sent. A body that does not deserialize as a UserModel gives
        /// null.
        /// </summary>
        public UserModel GetUserByToken(string token, string email)
        {
            JObject request = new JObject(
                           new JProperty("token", token),
                           new JProperty("email", email));

            var response = Client.PostAsync(BaseUrl + UserController + "/GetUserByToken", JObjToStringContent(request)).Result;

            return ExtractResultFromContent<UserModel>(response);
        }

        public bool CanAccountHaveWebFeatures(int? idWeb)
        {
            // A null idWeb is written as a JSON null value, so the key is present but empty rather
            // than absent.
            JObject request = new JObject(new JProperty("idWeb", idWeb));

            var response = Client.PostAsync(BaseUrl + UserController + "/CanAccountHaveWebFeatures", JObjToStringContent(request)).Result;

            return ExtractResultFromContent<bool>(response);
        }
    }
}
