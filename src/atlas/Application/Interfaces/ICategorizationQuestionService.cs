/*
 * Declares create, update, delete and query for categorization questions, plus a name-in-use
 * check. The two getters return deferred queries.
 */
using Atlas.Application.Models;
using atlas.Models;

namespace Atlas.Application.Interfaces;

public interface ICategorizationQuestionService
{
    Task<CategorizationQuestions> Create(CategorizationQuestionCreateModel categorizationQuestion, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes no separate id, so the record to change comes from the update model.
    /// </summary>
    Task<CategorizationQuestions> Update(CategorizationQuestionUpdateModel updateModel, CancellationToken cancellationToken = default);
    /// <summary>
    /// Deletes by parent categorization id, unlike Delete, which takes one question id.
    /// </summary>
    Task<bool> DeleteByCategorizationId(int categorizationId, CancellationToken cancellationToken = default);
    Task<bool> Delete(int id, CancellationToken cancellationToken = default);
    IQueryable<CategorizationQuestions> GetCategorizationQuestions();
    IQueryable<CategorizationQuestions> GetByCategorizationId(int categorizationId, CancellationToken cancellationToken = default);
    Task<bool> IsNameInUse(string questionName, CancellationToken cancellationToken = default);
}
