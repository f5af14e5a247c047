using System.Net;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// The web API started the way its users start it (atlas.Program.Main with the Standalone settings
/// in the environment, SQLite in a temporary folder): the database is seeded, the seeded admin
/// signs in, the token checks as valid (a re-signed one doesn't) and opens the facilities endpoints,
/// a wrong password is refused, and a new password that differs in an accented letter is taken; the
/// home and error pages render.
/// </summary>
[Collection(nameof(StartTests))]
public class StartTests
{
    private const string AdminPassword = "Start-Test-Pw-42!";

    [Fact]
    public async Task SeededAdminSignsInCreatesAndListsAFacility()
    {
        var (http, database) = await Start("atlas-web-", AdminPassword);
        using var _ = http;

        var refused = await SignIn(http, "admin", "Wrong-Password-1!");
        Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);

        var signedIn = await SignIn(http, "admin", AdminPassword);
        Assert.Equal(HttpStatusCode.OK, signedIn.StatusCode);
        var token = (string)JObject.Parse(await signedIn.Content.ReadAsStringAsync())["accessToken"]!["authToken"];
        Assert.False(string.IsNullOrEmpty(token));
        // the token checks as valid; the same token with another signature doesn't
        Assert.Equal(HttpStatusCode.OK, (await Post(http, "/api/authentication/validateToken", new { accessToken = token })).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await Post(http, "/api/authentication/validateToken", new { accessToken = token[..token.LastIndexOf('.')] + ".c2lnbmF0dXJl" })).StatusCode);

        Assert.Equal(HttpStatusCode.Unauthorized, (await http.GetAsync("/api/facilities/getList")).StatusCode);

        // Creating a facility takes the Administrator role; the seeded admin (GlobalAdmin only)
        // makes the tenant's administrator, who signs in for a token that carries it.
        var roleId = AdministratorRoleId(database);
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        var administrator = new { userName = "tenantadmin", email = "ta@example.com", password = AdminPassword, firstName = "Tenant", lastName = "Admin" };
        Assert.Equal(HttpStatusCode.OK, (await http.PostAsync($"/api/accounts/createAdmin/1/{roleId}", Json(administrator))).StatusCode);
        token = (string)JObject.Parse(await (await SignIn(http, "tenantadmin", AdminPassword)).Content.ReadAsStringAsync())["accessToken"]!["authToken"];
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        var created = await http.PostAsync("/api/facilities", Json(new { name = "Main Site", address = "1 Main St", city = "Springfield", state = "IL", zipCode = "62701", status = "Active" }));
        Assert.Equal(HttpStatusCode.OK, created.StatusCode);

        var list = JArray.Parse(await http.GetStringAsync("/api/facilities/getList"));
        Assert.Contains(list, f => (string)f["name"] == "Main Site" && (string)f["city"] == "Springfield");

        // a new password that differs from an old one in an accented letter only is no reuse
        var passwords = new[] { AdminPassword, "Caf\u00e9-Paris-2024!", "Caf\u00e8-Paris-2024!" };
        for (var i = 1; i < passwords.Length; i++)
        {
            var change = new { username = "tenantadmin", oldPassword = passwords[i - 1], password = passwords[i] };
            Assert.Equal(HttpStatusCode.OK, (await Post(http, "/api/authentication/changePassword", change)).StatusCode);
        }

        // The home and error pages render their views (conventional route api/v1/{controller}/{action}).
        Assert.Contains("<h1>Atlas</h1>", await http.GetStringAsync("/api/v1/home"));
        Assert.Contains("<h1>Error</h1>", await http.GetStringAsync("/api/v1/home/error"));
    }

    /// <summary>
    /// Starts the program as its users do (Standalone settings in the environment, SQLite in a new temporary
    /// folder whose seeded admin has the given password) and waits for /health; the client points at it.
    /// </summary>
    internal static async Task<(HttpClient Http, string Database)> Start(string folderPrefix, string adminPassword)
    {
        var folder = Directory.CreateTempSubdirectory(folderPrefix).FullName;
        var database = Path.Combine(folder, "atlas.db");
        var port = FreePort();
        var settings = new Dictionary<string, string>
        {
            ["SQLConn"] = $"Data Source={database}",
            ["CoreSettings__DatabaseEngine"] = "Sqlite",
            ["EncryptionKey"] = "0123456789abcdef0123456789abcdef",
            ["StoredFilesPath"] = Path.Combine(folder, "files"),
            ["JWTSecretKey"] = "fedcba9876543210fedcba9876543210",
            ["FileSizeLimit"] = "104857600",
            ["DefaultAdminPassword"] = adminPassword,
            ["JWTIssuerOptions__Issuer"] = "atlas",
            ["JWTIssuerOptions__Audience"] = "atlas",
            ["IndexMaintenanceJobDisable"] = "true",
            ["ASPNETCORE_URLS"] = $"http://127.0.0.1:{port}",
            // The controllers are found in the application's assembly, which in a test host isn't the entry one.
            ["ASPNETCORE_APPLICATIONNAME"] = "atlas",
        };
        foreach (var (key, value) in settings)
        {
            Environment.SetEnvironmentVariable(key, value);
        }

        var server = Task.Run(() => atlas.Program.Main(Array.Empty<string>()));
        var http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}") };
        await WaitForHealth(http, server);
        return (http, database);
    }

    /// <summary>The id of the Administrator row of AspNetRoles, which createAdmin takes.</summary>
    internal static string AdministratorRoleId(string database)
    {
        using var connection = new SqliteConnection($"Data Source={database}");
        connection.Open();
        var query = connection.CreateCommand();
        query.CommandText = "select Id from AspNetRoles where Name = 'Administrator'";
        return (string)query.ExecuteScalar();
    }

    internal static Task<HttpResponseMessage> SignIn(HttpClient http, string username, string password) =>
        Post(http, "/api/authentication/login", new { username, password });

    internal static Task<HttpResponseMessage> Post(HttpClient http, string path, object body)
    {
        var request = new HttpRequestMessage(HttpMethod.Post, path) { Content = Json(body) };
        request.Headers.Add("x-api-version", "2.0");
        return http.SendAsync(request);
    }

    internal static StringContent Json(object body) =>
        new(Newtonsoft.Json.JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");

    internal static async Task WaitForHealth(HttpClient http, Task server)
    {
        var deadline = DateTime.UtcNow.AddMinutes(3);
        while (DateTime.UtcNow < deadline)
        {
            if (server.IsFaulted)
            {
                throw server.Exception!;
            }
            try
            {
                if ((await http.GetAsync("/health")).IsSuccessStatusCode)
                {
                    return;
                }
            }
            catch (HttpRequestException)
            {
            }
            await Task.Delay(500);
        }
        throw new TimeoutException("The web API did not answer /health.");
    }

    internal static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}

/// <summary>
/// The start changes process-wide state (environment, working directory), so it runs apart from the
/// other tests.
/// </summary>
[CollectionDefinition(nameof(StartTests), DisableParallelization = true)]
public class StartTestsCollection
{
}
