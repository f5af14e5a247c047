/*
 * Declares exports of questionnaires and their responses, each returned as a FileStreamResult and
 * shaped by a FileMetaData, a type nested in QuestionnaireExportService and brought in through the
 * static using. Every method accepts an optional cancellation token.
 */
using atlas.Services;
using Microsoft.AspNetCore.Mvc;
using static atlas.Services.QuestionnaireExportService;

namespace Atlas.ServiceContracts;

public interface IQuestionnaireExportService
{
    Task<FileStreamResult> ExportQuestionnaireResponse(int questionnaireInstanceId, FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    Task<FileStreamResult> ExportSelectedResponses(List<int> questionnaireInstanceIds, FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    /// <summary>
    /// Selects responses by the parent questionnaire id, not by instance ids.
    /// </summary>
    Task<FileStreamResult> ExportAllResponses(int questionnaireParentId, FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    Task<FileStreamResult> ExportQuestionnaire(int questionnaireId, FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    Task<FileStreamResult> ExportQuestionnaireExample(FileMetaData fileMetaData, CancellationToken cancellationToken = default);

}
