using atlas.Controllers;
using atlas.Models;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// CategorizationQuestionController through the program's services on SQLite: while a question is
/// edited, its own text doesn't count as a name in use, another question's does.
/// </summary>
public class CategorizationQuestionControllerTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

    [Fact]
    public async Task A_questions_own_text_is_not_in_use_while_it_is_edited()
    {
        _program.Seed(new CategorizationQuestions { Id = 4, TenantsId = 1, Question = "Does it hold PII?" },
            new CategorizationQuestions { Id = 5, TenantsId = 1, Question = "Is it public?" });

        Assert.False(await _program.Controller<CategorizationQuestionController>().FindByName("Does it hold PII?", 4));
        Assert.True(await _program.Controller<CategorizationQuestionController>().FindByName("Does it hold PII?", 5));
    }
}
