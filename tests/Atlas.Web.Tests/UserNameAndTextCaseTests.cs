using atlas.Controllers;
using atlas.Models;
using Atlas.Models;
using Atlas.ServiceContracts;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Identity;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// What the program's code expects of the database (ATLASDbContext on SQLite): a user's FullName made from
/// the first and last name an account is written with, and text compared without regard to case.
/// </summary>
public class UserNameAndTextCaseTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

    [Fact]
    public async Task A_users_full_name_is_first_then_last_name_and_follows_an_update()
    {
        var users = _program.Get<UserManager<atlasUser>>();
        var jane = new atlasUser { UserName = "jdoe", Email = "jane@acme.test", FirstName = "Jane", LastName = "Doe", TenantId = 1 };
        Assert.True((await users.CreateAsync(jane)).Succeeded);
        using (var context = _program.Get<ATLASDbContext>())
        {
            context.Policies.Add(new policies { Id = 1, TenantsId = 1, Title = "Access policy", PolicyOwnerId = jane.Id });
            context.SaveChanges();
        }

        // the status board finds a policy by its owner's name
        var found = await _program.Controller<PoliciesController>().StatusBoard(null, "Jane Doe", 0, 10, default);
        Assert.Equal(1, found.TotalItems);

        users = _program.Get<UserManager<atlasUser>>();
        jane = await users.FindByIdAsync(jane.Id);
        Assert.Equal("Jane Doe", jane!.FullName);
        jane.LastName = "Roe";
        Assert.True((await users.UpdateAsync(jane)).Succeeded);
        Assert.Equal("Jane Roe", (await _program.Get<UserManager<atlasUser>>().FindByIdAsync(jane.Id))!.FullName);
    }

    [Fact]
    public async Task The_responses_export_finds_each_questions_prompt_whatever_the_case_of_its_id()
    {
        using (var context = _program.Get<ATLASDbContext>())
        {
            context.Questionnaires.Add(new Questionnaires { Id = 3, Title = "Access review", TenantsId = 1 });
            context.Questions.Add(new Question { Id = 1, QUID = "q1", Prompt = "Are inactive accounts disabled?", ParentQuestionnaireId = 3, TenantsId = 1 });
            context.QuestionnaireInstances.Add(new QuestionnaireInstances
            {
                Id = 5, ParentQuestionnaireId = 3, TenantsId = 1, AssigneeId = ProgramServices.UserId, Title = "Access review",
                JsonData = """[{"QUID":"q1","Prompt":"Are inactive accounts disabled?","Response":"Yes","QuestionType":1,"Section":1}]"""
            });
            context.SaveChanges();
        }

        var file = await _program.Get<IQuestionnaireExportService>().ExportAllResponses(3, default);

        using var workbook = new XLWorkbook(file.FileStream);
        Assert.Equal(("Q1", "Are inactive accounts disabled?"), (workbook.Worksheet(1).Cell("H1").GetString(), workbook.Worksheet(1).Cell("H2").GetString()));
    }
}
