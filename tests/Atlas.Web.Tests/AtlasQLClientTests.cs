using System.Net;
using System.Net.Http.Headers;
using Atlas.Exports.Services;
using AtlasQLNS;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// The generated AtlasQL client (AddAtlasQL, with the HTTP client configured as ServicesInjection does)
/// against the running program's /graphql: a tenant administrator's plan and components come back as
/// the queries' typed results, one per record, through GraphQlQueryService's paging as the OSCAL
/// export's prefetch runs it; a SAR document of a master assessment of the plan reads it through
/// GetMasterAssessmentById and fills the template's {{QL-…}} tags through the client.
/// </summary>
[Collection(nameof(StartTests))]
public class AtlasQLClientTests
{
    private const string Password = "Client-Test-Pw-42!";

    [Fact]
    public async Task QueriesReturnThePlanAndItsComponentsAsTypedResultsAndFillASar()
    {
        var (http, database) = await StartTests.Start("atlas-ql-", Password);
        using var _ = http;

        // The seeded admin makes the tenant's administrator, whose token the queries carry.
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", await SignIn(http, "admin"));
        var created = await http.PostAsync($"/api/accounts/createAdmin/1/{StartTests.AdministratorRoleId(database)}",
            StartTests.Json(new { userName = "planner", email = "planner@example.com", password = Password, firstName = "Pat", lastName = "Planner" }));
        var userId = (string)JObject.Parse(await created.Content.ReadAsStringAsync())["id"];
        var token = await SignIn(http, "planner");
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

        var plan = await http.PostAsync("/api/securityplans", StartTests.Json(new
        {
            systemName = "Harbor Ledger", description = "Port cargo ledger", status = "Operational", systemType = "Major Application",
            confidentiality = "Moderate", integrity = "Moderate", availability = "Low", overallCategorization = "Moderate",
        }));
        Assert.Equal(HttpStatusCode.OK, plan.StatusCode);
        var planId = (int)JObject.Parse(await plan.Content.ReadAsStringAsync())["id"];
        foreach (var title in new[] { "Ledger API", "Cargo DB" })
        {
            var component = await http.PostAsync("/api/components", StartTests.Json(new
            {
                title, componentType = "Software", componentOwnerId = userId, securityPlansId = planId, status = "Operational", purpose = "Cargo",
            }));
            Assert.Equal(HttpStatusCode.OK, component.StatusCode);
        }

        var services = new ServiceCollection();
        services.AddAtlasQL().ConfigureHttpClient((_, client) =>
        {
            client.BaseAddress = new Uri(http.BaseAddress, "/graphql");
            client.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
        });
        await using var provider = services.BuildServiceProvider();
        var atlasQl = provider.GetRequiredService<AtlasQL>();

        var info = await atlasQl.GetSecurityPlanInfo.ExecuteAsync(planId, 10, 0);
        var planItem = Assert.Single(info.Data!.GetSecurityPlanInfo.Items);
        Assert.Equal((planId, "Harbor Ledger", "Low"), (planItem.Id, planItem.SystemName, planItem.Availability));

        var page = await atlasQl.GetComponents.ExecuteAsync(planId, 1, 0);
        Assert.Equal(2, page.Data!.GetComponents.TotalCount);
        Assert.True(page.Data.GetComponents.PageInfo.HasNextPage);

        var components = (await new GraphQlQueryService(atlasQl).ExecuteGraphQlQueryAsync(GraphQlQueryService.QueryGetComponents, planId))!
            .Cast<IGetComponents_GetComponents_Items>().ToList();
        Assert.Equal(new[] { "Ledger API", "Cargo DB" }, components.Select(c => c.Title));
        Assert.Equal(2, components.Select(c => c.Id).Distinct().Count());
        Assert.All(components, c => Assert.Equal(planId, c.SecurityPlansId));

        // The SAR: the assessment's title by {{QL-GetMasterAssessmentById|id:|…}}, its summary by {{MA|…}}
        // from the typed item, the plan's open risks by {{QL-GetRisksByStatus|…|status:Open|…}} (not the draft).
        var assessment = await http.PostAsync("/api/masterassessments", StartTests.Json(new
        {
            leadAssessorId = userId, title = "Annual Assessment 2025", plannedStart = "2025-03-03", plannedFinish = "2025-04-18",
            status = "In Progress", summaryOfResults = "Two moderate findings", parentId = planId, parentModule = "securityplans",
        }));
        var assessmentId = (int)JObject.Parse(await assessment.Content.ReadAsStringAsync())["id"];
        foreach (var (title, status) in new[] { ("Stale staging site", "Open"), ("Unreviewed idea", "Draft") })
        {
            var risk = await http.PostAsync("/api/risks", StartTests.Json(new
            {
                title, riskStatement = title, status, parentRiskModelId = 1, parentId = planId, parentModule = "securityplans", riskOwnerId = userId,
            }));
            Assert.Equal(HttpStatusCode.OK, risk.StatusCode);
        }
        Assert.Equal("true", await http.GetStringAsync($"/api/documents/sapSarExport/masterassessments/{assessmentId}/securityplans/{planId}/SAR"));
        var text = await StoredDocumentText(http, assessmentId, "masterassessments");
        Assert.Contains("Assessment: Annual Assessment 2025", text);
        Assert.Contains("Summary of results: Two moderate findings", text);
        Assert.Contains("Stale staging site", text);
        Assert.DoesNotContain("Unreviewed idea", text);
        Assert.DoesNotContain("{{", text);

        // A plan's own SAR (a second plan's) holds no assessment: its {{MA|…}} and assessment {{QL-…}} tags come out empty.
        var other = await http.PostAsync("/api/securityplans", StartTests.Json(new
        {
            systemName = "Dock Scheduler", description = "Berth bookings", status = "Operational", systemType = "Major Application",
            confidentiality = "Low", integrity = "Low", availability = "Low", overallCategorization = "Low",
        }));
        var otherId = (int)JObject.Parse(await other.Content.ReadAsStringAsync())["id"];
        Assert.Equal("true", await http.GetStringAsync($"/api/documents/sapSarExport/securityplans/{otherId}/securityplans/{otherId}/SAR"));
        var planText = await StoredDocumentText(http, otherId, "securityplans");
        Assert.Contains("System name: Dock Scheduler", planText);
        Assert.Contains("Assessment: Lead assessor: Planned start: ", planText);
        Assert.DoesNotContain("Annual Assessment 2025", planText);
        Assert.DoesNotContain("{{", planText);
    }

    /// <summary>The text of the one Word document stored as a file of the record.</summary>
    private static async Task<string> StoredDocumentText(HttpClient http, int id, string module)
    {
        var file = (JObject)Assert.Single(JArray.Parse(await http.GetStringAsync($"/api/files/{id}/{module}")));
        var stored = await http.GetByteArrayAsync($"/api/files/downloadFile/{id}/{module}/{file["trustedStorageName"]}/{file["fileHash"]}");
        using var word = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(new MemoryStream(stored), false);
        return word.MainDocumentPart!.Document.Body!.InnerText;
    }

    private static async Task<string> SignIn(HttpClient http, string username)
    {
        var answer = await StartTests.SignIn(http, username, Password);
        Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
        return (string)JObject.Parse(await answer.Content.ReadAsStringAsync())["accessToken"]!["authToken"];
    }
}
