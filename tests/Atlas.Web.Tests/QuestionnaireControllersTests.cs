using System.Security.Claims;
using atlas.Controllers;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using atlas.ViewModels;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.Launcher;
using Atlas.Mappings;
using Atlas.Models;
using Atlas.Providers;
using Atlas.Repositories;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// QuestionnairesController and QuestionnaireInstancesController on SQLite, as the editor and a respondent use
/// them: a questionnaire is created, given a section and a question (bulkUpdate), issued (V2), opened by its link
/// (no previous response) and answered; the question's control names the saved question, the stored instance keeps
/// the answer and its comment. Every question of an uploaded CSV is asked, and updating the issued instances gives
/// each the template's questions, without those the template no longer has.
/// </summary>
public class QuestionnaireControllersTests
{
    [Fact]
    public async Task A_questionnaire_is_created_issued_opened_and_answered()
    {
        using var connection = new SqliteConnection("DataSource=:memory:");
        connection.Open();
        var services = new ServiceCollection()
            .AddLogging()
            .AddMemoryCache()
            .AddHttpContextAccessor()
            .AddDbContext<ATLASDbContext>(o => o.UseSqlite(connection))
            .AddSingleton<IConfiguration>(new ConfigurationBuilder().Build())
            .Configure<CoreSettings>(_ => { })
            .AddSingleton(new MapperConfiguration(cfg => cfg.AddProfile<MappingProfile>()).CreateMapper())
            .AddSingleton<ThreadLevelRequestContextProvider>()
            .AddScoped<RequestContextAccessor>()
            .AddSingleton<TablePropertyCache>()
            .AddScoped<IAtlasDataRepository, AtlasDataRepository>()
            .AddScoped<IUserService, UserService>()
            .AddScoped<IEmailService, EmailService>()
            .AddScoped<QuestionnaireService>();
        services.AddIdentityCore<atlasUser>().AddEntityFrameworkStores<ATLASDbContext>();
        using var provider = services.BuildServiceProvider();
        provider.GetRequiredService<ThreadLevelRequestContextProvider>().SetCurrent(new RequestContext { UserName = "alice", UserId = "u1", TenantId = 1, IsAdmin = true });
        using var scope = provider.CreateScope();
        var sp = scope.ServiceProvider;
        var context = sp.GetRequiredService<ATLASDbContext>();
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1, Email = "alice@acme.test" });
        context.SaveChanges();
        sp.GetRequiredService<TablePropertyCache>().BuildDelegates<ATLASDbContext>();
        var http = new ControllerContext { HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "alice") }, "test")) } };
        // each call in its own scope (its own context), as each request of the program
        QuestionnairesController Questionnaires(IServiceProvider sp) => new(sp.GetRequiredService<IAtlasDataRepository>(), sp.GetRequiredService<IUserService>(),
            sp.GetRequiredService<QuestionnaireService>(), sp.GetRequiredService<ATLASDbContext>(), NullLogger<QuestionnairesController>.Instance, sp.GetRequiredService<IMapper>()) { ControllerContext = http };
        QuestionnaireInstancesController Instances(IServiceProvider sp) => new(sp.GetRequiredService<IAtlasDataRepository>(), sp.GetRequiredService<IMapper>(), sp.GetRequiredService<IUserService>(),
            sp.GetRequiredService<ATLASDbContext>(), sp.GetRequiredService<QuestionnaireService>(), NullLogger<QuestionnaireInstancesController>.Instance) { ControllerContext = http };
        var questionnaires = () => Questionnaires(provider.CreateScope().ServiceProvider);
        var instances = () => Instances(provider.CreateScope().ServiceProvider);

        var created = (QuestionnaireViewModel)((OkObjectResult)(await questionnaires().Create(new QuestionnaireViewModel { Title = "Access review", OwnerId = "u1" })).Result!).Value!;
        Assert.Equal(1, Assert.Single(created.Sections!).Id);
        await questionnaires().UpdateSectionsAndQuestions(created.Id, new List<QuestionnaireSection> { new() { Id = 1, Name = "Accounts", Questions = { new()
            { Prompt = "Are inactive accounts disabled?", Section = 1, Required = true, AskQuestion = true, Quid = "q1", StaticAnswerOptions = new(),
                Controls = { new() { Family = "AC", ControlId = 2, Title = "Account Management", SecurityControlId = 2 } } } } } });
        // the question's control is stored under the saved question
        Assert.Equal(context.Questions.AsNoTracking().Single().Id, context.questionControl.AsNoTracking().Single().QuestionId);
        var issued = await questionnaires().CreateInstancesFromQuestionnairesReturnInstancesV2(new QuestionnaireInstanceModel { QuestionnaireIds = new() { created.Id }, AssigneeId = "u1", Assignees = new() { "u1" }, ReviewerId = "u1" });
        var uuid = Assert.Single(((QuestionnaireInstanceCreationResponseModel)((OkObjectResult)issued.Result!).Value!).CreatedInstances).UUID;

        var opened = (QuestionnaireInstanceResponseViewModel)((OkObjectResult)(await instances().Link(new QuestionnaireResponseLinkModel { uuid = uuid })).Result!).Value!;
        Assert.Null(opened.PreviousResponse);
        Assert.Equal("Accounts", Assert.Single(opened.Instance.Sections).Name);
        var question = Assert.Single(opened.Questions!);
        (question.Response, question.Comments) = ("Yes, after 35 days", "checked by the job");
        Assert.IsType<OkObjectResult>((await instances().UpdateResponses(uuid, opened)).Result);

        var stored = context.QuestionnaireInstances.AsNoTracking().Single().JsonData;
        Assert.Contains("\"Response\":\"Yes, after 35 days\"", stored);
        Assert.Contains("\"Comments\":\"checked by the job\"", stored);
    }

    [Fact]
    public async Task Every_question_of_an_uploaded_csv_is_asked()
    {
        using var program = new ProgramServices();
        var csv = "Id,Section,Question,Scale,Type,Section ID,Required\n"
            + string.Join("\n", Enumerable.Range(1, 10).Select(i => $"AC-{i},Accounts,Question {i}?,,Short Answer,1,true"));
        var file = new FormFile(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(csv)), 0, csv.Length, "file", "Access_review.csv");

        var id = ProgramServices.Value<int>(await program.Controller<QuestionnairesController>().Upload(file));

        using var context = program.Get<ATLASDbContext>();
        var questions = context.Questions.AsNoTracking().Where(q => q.ParentQuestionnaireId == id).ToList();
        Assert.Equal(10, questions.Count);
        Assert.All(questions, q => Assert.True(q.AskQuestion && q.Required));
    }

    [Fact]
    public async Task Updating_the_instances_copies_the_template_questions_and_drops_removed_ones()
    {
        using var program = new ProgramServices();
        program.Seed(new Questionnaires { Id = 1, TenantsId = 1, Title = "Access review", Sections = "[{ \"Id\": 1, \"Name\": \"Accounts\" }]", CreatedById = ProgramServices.UserId },
            new Question { ParentQuestionnaireId = 1, TenantsId = 1, QIndex = 1, Prompt = "Are inactive accounts disabled within 35 days?", QUID = "q1", CreatedById = ProgramServices.UserId },
            new Question { ParentQuestionnaireId = 1, TenantsId = 1, QIndex = 2, Prompt = "Are shared accounts listed?", QUID = "q2", CreatedById = ProgramServices.UserId },
            new QuestionnaireInstances { TenantsId = 1, ParentQuestionnaireId = 1, Title = "Access review", InstanceState = QuestionnaireInstanceState.InProgress, CreatedById = ProgramServices.UserId,
                JsonData = JsonConvert.SerializeObject(new[] { 1, 2, 3 }.Select(i => new QuestionCreateModel { QIndex = i, QUID = $"q{i}", Prompt = $"Old question {i}?" })) });

        Assert.IsType<OkObjectResult>(await program.Controller<QuestionnairesController>().UpdateAssignedInstances(1));

        using var context = program.Get<ATLASDbContext>();
        var questions = JsonConvert.DeserializeObject<List<QuestionCreateModel>>(context.QuestionnaireInstances.AsNoTracking().Single().JsonData);
        Assert.Equal(new[] { "Are inactive accounts disabled within 35 days?", "Are shared accounts listed?" }, questions.Select(q => q.Prompt));
    }

    [Fact]
    public async Task A_submission_for_feedback_mails_the_owner_a_link_on_the_programs_own_address()
    {
        using var program = new ProgramServices();
        program.Seed(new Config { Domain = "https://atlas.acme.test", TenantsId = 1 },
            new Questionnaires { Id = 1, TenantsId = 1, Title = "Access review", OwnerId = ProgramServices.UserId, CreatedById = ProgramServices.UserId },
            new QuestionnaireInstances { Id = 7, UUID = "i-7", AccessCode = "AB12", TenantsId = 1, ParentQuestionnaireId = 1, Title = "Access review",
                InstanceState = QuestionnaireInstanceState.InProgress, CreatedById = ProgramServices.UserId });
        using var scope = program.Scope();
        var sent = new SentEmails();
        var instances = ActivatorUtilities.CreateInstance<QuestionnaireInstancesController>(scope.ServiceProvider,
            ActivatorUtilities.CreateInstance<QuestionnaireService>(scope.ServiceProvider, sent));
        // the respondent, not signed in, answers from a page on another address
        instances.ControllerContext = new ControllerContext { HttpContext = new DefaultHttpContext() };
        instances.Request.Headers.Origin = "https://forms.partner.test";

        var submitted = await instances.SubmitForFeedback("i-7", new QuestionnaireInstanceFeedbackViewModel
        {
            AccessCode = "AB12",
            Instance = new QuestionnaireInstanceViewModel { DueDate = DateTime.UtcNow.AddDays(7) },
            Questions = { new QuestionParseModel { QUID = "q1", Response = "Yes" } }
        });

        Assert.True(ProgramServices.Value<bool>(submitted));
        Assert.Contains("URL: https://atlas.acme.test/questionnaires/form/instance/7 ", Assert.Single(sent));
    }

    [Fact]
    public async Task An_anonymous_caller_sees_the_feedback_of_an_instance_only_with_its_access_code()
    {
        using var program = new ProgramServices();
        program.Seed(new Questionnaires { Id = 1, TenantsId = 1, Title = "Access review", CreatedById = ProgramServices.UserId },
            new QuestionnaireInstances { Id = 1, TenantsId = 1, ParentQuestionnaireId = 1, Title = "Access review", AccessCode = "K7Q2", JsonData = "[]", CreatedById = ProgramServices.UserId });
        QuestionnaireInstancesController Anonymous()
        {
            var controller = program.Controller<QuestionnaireInstancesController>();
            controller.ControllerContext.HttpContext.User = new ClaimsPrincipal(new ClaimsIdentity());
            return controller;
        }

        Assert.IsType<UnauthorizedObjectResult>((await Anonymous().LinkFeedback(1)).Result);
        Assert.IsType<OkObjectResult>((await Anonymous().LinkFeedback(1, "k7q2")).Result);
    }

    /// <summary>Keeps the body of each e-mail sent instead of sending it.</summary>
    internal sealed class SentEmails : List<string>, IEmailService
    {
        public Task<string> Send(Email email, string strUser, CancellationToken cancellationToken = default)
        {
            Add(email.Body);
            return Task.FromResult("Email sent successfully.");
        }

        public Task<string> Send(EmailCreateModel email, string strUser, CancellationToken cancellationToken = default)
        {
            Add(email.Body);
            return Task.FromResult("Email sent successfully.");
        }
    }
}
