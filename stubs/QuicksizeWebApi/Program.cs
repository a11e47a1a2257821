// Stand-in for the Quicksize web API (the server that QuicksizeWebApiWrapper calls), which cannot be had.
// Start: dotnet run --project stubs/QuicksizeWebApi -- --urls http://127.0.0.1:5080 --db <path of GensetData.db>
// Projects are stored (in memory), listed per web user, returned as bytes, shared and deleted; the database
// routes serve the GensetData file given by --db (its revision read from its revision table, the file gzipped).
// Accounts, sign-in, the password token and mails are a plain stand-in: accounts kept in memory, mails and
// requests printed to the console, not sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using QuicksizeDAL;

namespace QuicksizeWebApi
{
public static class Program
{
    public static void Main(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        var app = builder.Build();
        string dbPath = Path.GetFullPath(app.Configuration["db"] ?? "GensetData.db");

        var gate = new object();
        var projects = new List<Project>();
        var accounts = new List<JsonObject>();
        int lastProjectId = 0, lastAccountId = 0;

        async Task<JsonObject> Body(HttpRequest r) => (JsonObject)await JsonNode.ParseAsync(r.Body) ?? new JsonObject();
        string Str(JsonObject o, string key) => o[key]?.ToString();
        int? Int(JsonObject o, string key) => int.TryParse(Str(o, key), out int i) ? i : null;
        JsonObject Account(int? idWeb) => accounts.FirstOrDefault(a => Int(a, "id_web") == idWeb);
        JsonObject ByEmail(string email) => string.IsNullOrEmpty(email) ? null
            : accounts.FirstOrDefault(a => string.Equals(Str(a, "email"), email, StringComparison.OrdinalIgnoreCase));
        JsonObject ByLogin(string login, string password) => string.IsNullOrEmpty(login) ? null
            : accounts.FirstOrDefault(a => Str(a, "login") == login && (password == null || Str(a, "password") == password));
        void Mail(string to, string what) => Console.WriteLine("mail to " + to + ": " + what);
        static IResult Ok(object value) => Results.Json(value);

        JsonObject AddAccount(JsonObject user)
        {
            user["id_web"] = ++lastAccountId;
            accounts.Add(user);
            return user;
        }

        #region Utility
        app.MapGet("/Utility/Ping", () => Results.Ok());
        app.MapGet("/Utility/Test", () => Results.Ok());
        app.MapGet("/Utility/TestAsync", async () => { await Task.Yield(); return Results.Ok(); });
        #endregion

        #region Db
        app.MapPost("/Db/CheckForDataUpdates", async (HttpRequest r) =>
        {
            var b = await Body(r);
            int[] rev = new RevisionDAO(dbPath).GetRevision();
            int major = Int(b, "majorVersion") ?? 0, minor = Int(b, "minorVersion") ?? 0;
            bool newer = rev[0] > major || (rev[0] == major && rev[1] > minor);
            // a new major revision needs a newer application: available, but this one cannot take it
            return Ok(new { CanUpdate = newer && rev[0] == major, UpdateAvailable = newer });
        });

        app.MapGet("/Db/GetLastCompressedDatabase", () =>
        {
            var ms = new MemoryStream();
            using (var zip = new GZipStream(ms, CompressionMode.Compress, true))
            using (var file = File.OpenRead(dbPath))
                file.CopyTo(zip);
            return Results.Bytes(ms.ToArray(), "application/octet-stream", Path.GetFileName(dbPath) + ".gz");
        });
        #endregion

        #region Project
        // a multipart body with no part (no file given) does not parse: no file
        async Task<IFormFileCollection> Files(HttpRequest r)
        {
            try { return (await r.ReadFormAsync()).Files; }
            catch (InvalidDataException) { return new FormFileCollection(); }
        }

        async Task<byte[]> FormFile(HttpRequest r, string name)
        {
            var file = (await Files(r))[name];
            if (file == null) return null;
            using var ms = new MemoryStream();
            await file.CopyToAsync(ms);
            return ms.ToArray();
        }

        Project Store(int idWeb, string name, string sender, byte[] file)
        {
            var p = new Project { id = ++lastProjectId, guid = Guid.NewGuid().ToString(), web_id_user = idWeb, sender_name = sender, name = name, upload_date = DateTime.Now, file = file };
            projects.Add(p);
            return p;
        }

        app.MapPost("/Project/UploadProject", async (HttpRequest r, int idWeb, string projectName) =>
        {
            byte[] file = await FormFile(r, "projectFile");
            if (file == null) return Ok(false);
            lock (gate) Store(idWeb, projectName, null, file);
            return Ok(true);
        });

        app.MapPost("/Project/GetWebProjects", async (HttpRequest r) =>
        {
            int? idWeb = Int(await Body(r), "id_web");
            lock (gate) return Ok(projects.Where(p => p.web_id_user == idWeb).ToList());
        });

        app.MapPost("/Project/GetProject", async (HttpRequest r) =>
        {
            int? id = Int(await Body(r), "id");
            lock (gate)
            {
                var p = projects.FirstOrDefault(x => x.id == id);
                return p == null ? Results.NotFound() : Results.Bytes(p.file, "application/octet-stream");
            }
        });

        app.MapPost("/Project/DeleteWebProject", async (HttpRequest r) =>
        {
            int? id = Int(await Body(r), "id");
            lock (gate) return Ok(projects.RemoveAll(p => p.id == id) > 0);
        });

        // shares a project: the recipient gets a copy in his list (if he has an account) and a mail
        app.MapPost("/Project/SendAccessToProject", async (HttpRequest r, int idWeb, string projectName, string fromaddress,
                                                           string firstname, string lastname, string toaddress, int idLng) =>
        {
            byte[] file = await FormFile(r, "projectFile");
            if (file == null || string.IsNullOrEmpty(toaddress)) return Ok(false);
            lock (gate)
            {
                var to = ByEmail(toaddress);
                if (to != null) Store((int)Int(to, "id_web"), projectName, (firstname + " " + lastname).Trim(), file);
            }
            Mail(toaddress, $"project '{projectName}' shared by {firstname} {lastname} <{fromaddress}> (lng {idLng})");
            return Ok(true);
        });
        #endregion

        #region User
        app.MapPost("/User/LoginPasswordAlreadyExist", async (HttpRequest r) =>
        {
            var b = await Body(r);
            lock (gate) return Ok(ByLogin(Str(b, "login"), Str(b, "password") ?? "") != null);
        });

        app.MapPost("/User/emailAlreadyexist", async (HttpRequest r) =>
        {
            var b = await Body(r);
            lock (gate) return Ok(ByEmail(Str(b, "email")) != null);
        });

        app.MapPost("/User/WebAuthentication", async (HttpRequest r) =>
        {
            var b = await Body(r);
            lock (gate)
            {
                var a = ByLogin(Str(b, "login"), Str(b, "password") ?? "") ?? ByEmail(Str(b, "email"));
                return Ok(a != null && Str(a, "password") == Str(b, "password") ? Int(a, "id_web") : 0);
            }
        });

        app.MapPost("/User/CreateUserAccount", async (HttpRequest r) =>
        {
            var user = await Body(r);
            lock (gate)
            {
                bool loginTaken = ByLogin(Str(user, "login"), null) != null, emailTaken = ByEmail(Str(user, "email")) != null;
                if (loginTaken || emailTaken)
                    return Ok(new { UserAccountAlreadyExists = true, LoginPasswordAlreadyExists = loginTaken, EmailAlreadyExists = emailTaken, ErrorMessage = "account already exists" });
                return Ok(new { UserAccountCreated = true, IsSynchronized = true, IdWeb = Int(AddAccount(user), "id_web") });
            }
        });

        // the local account is created on the server, or its data replace the server's when login and password match
        app.MapPost("/User/SynchronizeUserAccount", async (HttpRequest r) =>
        {
            var user = await Body(r);
            lock (gate)
            {
                var a = ByLogin(Str(user, "login"), null) ?? ByEmail(Str(user, "email"));
                if (a == null)
                    return Ok(new { UserAccountCreated = true, IsSynchronized = true, IdWeb = Int(AddAccount(user), "id_web") });
                if (Str(a, "password") != Str(user, "password"))
                    return Ok(new { UserAccountAlreadyExists = true, InvalidPassword = true, ErrorMessage = "invalid password" });
                int idWeb = (int)Int(a, "id_web");
                accounts.Remove(a);
                user["id_web"] = idWeb;
                accounts.Add(user);
                return Ok(new { UserAccountAlreadyExists = true, IsSynchronized = true, IdWeb = idWeb });
            }
        });

        app.MapPost("/User/LogLastConnectionDate", async (HttpRequest r) =>
        {
            var b = await Body(r);
            lock (gate)
            {
                var a = Account(Int(b, "idWebUser"));
                if (a == null) return Results.NotFound();
                a["last_connection"] = DateTime.Now.ToString("s");
                a["last_version"] = Str(b, "version");
            }
            return Results.Ok();
        });

        app.MapPost("/User/GetWebUserInfo", async (HttpRequest r) =>
        {
            int? id = Int(await Body(r), "webUserID");
            lock (gate) return Ok(Account(id));
        });

        app.MapPost("/User/AcceptNewTermsAndConditions", async (HttpRequest r) =>
        {
            int? id = Int(await Body(r), "webUserID");
            lock (gate)
            {
                var a = Account(id);
                if (a == null) return Results.NotFound();
                a["terms_accepted"] = DateTime.Now.ToString("s");
            }
            return Results.Ok();
        });

        app.MapPost("/User/SendPasswordToken", async (HttpRequest r) =>
        {
            var b = await Body(r);
            string token;
            lock (gate)
            {
                var a = ByEmail(Str(b, "email"));
                if (a == null) return Ok(false);
                a["token"] = token = Guid.NewGuid().ToString("N").Substring(0, 8);
            }
            Mail(Str(b, "email"), "password token " + token + " (lng " + Int(b, "id_lng") + ")");
            return Ok(true);
        });

        app.MapPost("/User/GetUserByToken", async (HttpRequest r) =>
        {
            var b = await Body(r);
            lock (gate)
            {
                var a = ByEmail(Str(b, "email"));
                return Ok(a != null && !string.IsNullOrEmpty(Str(b, "token")) && Str(a, "token") == Str(b, "token") ? a : null);
            }
        });

        app.MapPost("/User/CanAccountHaveWebFeatures", async (HttpRequest r) =>
        {
            int? id = Int(await Body(r), "idWeb");
            lock (gate) return Ok(Account(id) != null);
        });
        #endregion

        #region Mails
        app.MapPost("/SpecGenerator/{method}", async (HttpRequest r, string method) =>
        {
            var b = await Body(r);
            string[] methods = { "envoyerSpecGenerateur", "envoyerSpecATS", "envoyerSpecSwitchGear" };
            if (!methods.Contains(method, StringComparer.OrdinalIgnoreCase)) return Results.NotFound();
            if (string.IsNullOrEmpty(Str(b, "email")) || b["data"] is not JsonObject data) return Ok(false);
            Mail(Str(b, "email"), $"{method} for user {Str(b, "userId")} ({data["variables"]?.AsObject().Count ?? 0} variables, language {Str(data, "langue")})");
            return Ok(true);
        });

        app.MapPost("/AdditionalInfos/SubmitRequest", async (HttpRequest r, bool isRequest, string comments, int distributorID, string gensetID, int webID) =>
        {
            string files = string.Join(", ", (await Files(r)).Select(f => f.Name + " (" + f.Length + " bytes)"));
            Mail("distributor " + distributorID, $"{(isRequest ? "request" : "information")} from user {webID} on genset {gensetID}: {comments} [{files}]");
            return Ok(true);
        });
        #endregion

        app.Run();
    }
}

class Project
{
    public int id { get; set; }
    public string guid { get; set; }
    public int web_id_user { get; set; }
    public string sender_name { get; set; }
    public string name { get; set; }
    public DateTime upload_date { get; set; }
    [System.Text.Json.Serialization.JsonIgnore] public byte[] file { get; set; }
}
}
