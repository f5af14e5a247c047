/*
 * Turns stored security data into Word documents and converts between Word and HTML, using
 * Syncfusion DocIO for all document work. The export path loads aggregate data for the requested
 * module and opens a .docx template chosen by export type. The injected builder and processor then
 * fill it, and the result is saved to memory, uploaded and recorded as a files row. Template paths
 * under the shared export folder are built from a caller-supplied version, checked with
 * IsInsideFolder and FileExists, and fall back to the rev4 folder. The remaining methods convert
 * Word to HTML, HTML to Word, and fill brace-delimited policy parameters in a template, without
 * touching instance state. Request identity (base URL, user, tenant) comes from the request
 * context captured at construction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.Drawing;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using Atlas.RepositoryContracts;
using Atlas.Application.Interfaces;
using Atlas.Application.Services;
using Atlas.Application.Models;

namespace atlas.Services
{
    /// <summary>
    /// Keeps FileNameToSaveAs between the template step and the upload step of an export, so
    /// concurrent exports on one instance would share that value.
    /// </summary>
    public sealed class DocumentEngineService : IDocumentEngineService
    {
        private readonly IAtlasDataRepository _dataRepository;
        private readonly Atlas.ServiceContracts.IControlImplementationService _controlImplementationService;
        private readonly IDocumentProcessor _documentProcessor;
        private readonly IFileStorageService _fileStorageService;
        private readonly ISecurityPlanService _securityPlanService;
        private readonly ISspDocBuilder _sspDocBuilder;
        private readonly AtlasQLNS.IAtlasQL _client;
        /// <summary>
        /// Captured once in the constructor; it supplies BaseUrl to every builder call and UserId
        /// and TenantId to the stored file record.
        /// </summary>
        private readonly Atlas.Application.Entities.RequestContext _requestContext;

        /// <summary>
        /// Folder name used when the requested version folder lies outside the template root or
        /// lacks the chosen file.
        /// </summary>
        private const string DEFAULT_VERSION = "rev4";
        /// <summary>
        /// Set by whichever export type case runs and read when the upload attachment is created;
        /// no case resets it when Type matches nothing.
        /// </summary>
        private string FileNameToSaveAs { get; set; }

        public DocumentEngineService(ISecurityPlanService securityPlanService, ISspDocBuilder sspDocBuilder, IDocumentProcessor documentProcessor, IFileStorageService fileStorageService, IAtlasDataRepository dataRepository, Atlas.ServiceContracts.IControlImplementationService controlImplementationService, AtlasQLNS.IAtlasQL client, RequestContextAccessor requestContextAccessor)
        {
            _securityPlanService = securityPlanService;
            _sspDocBuilder = sspDocBuilder;
            _documentProcessor = documentProcessor;
            _fileStorageService = fileStorageService;
            _dataRepository = dataRepository;
            _controlImplementationService = controlImplementationService;
            _client = client;
            FileNameToSaveAs = string.Empty;
            // The accessor's current RequestContext reference is stored; if the accessor later
            // points to another context, this instance keeps the old one.
            _requestContext = requestContextAccessor.RequestContext;
        }

        /// <summary>
        /// Relative paths resolve against the process working directory, the same base the template
        /// FileStreams use.
        /// </summary>
        private bool FileExists(string path) => File.Exists(path);

        /// <summary>
        /// Returns true when path, once made absolute, lies under folderPath. The added trailing
        /// separator keeps a sibling folder sharing the same name prefix from passing a plain
        /// prefix test. A version like ../other resolves above the root and fails, so callers fall
        /// back to DEFAULT_VERSION. The comparison is ordinal and therefore case-sensitive.
        /// </summary>
        private static bool IsInsideFolder(string folderPath, string path)
        {
            var basePath = Path.GetFullPath(folderPath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.Ordinal);
        }

        /// <summary>
        /// Module picks which data to load and Type picks the template and builder overload; the
        /// built document is then uploaded and recorded. Returns false only when the upload or
        /// record step fails, while data, template and builder errors propagate.
        /// </summary>
        public async Task<bool> ExportSspAsDocument(ExportFileMetaData exportFileMetaData, CancellationToken cancellationToken = default)
        {
            try
            {
                Console.WriteLine("Beginning Export.  This is a large job that may take awhile to complete.  Detailed logging provided to show progress.");

                var stopWatch = new Stopwatch();
                // One stopwatch measures the whole export; elapsed time is logged after the data,
                // build and upload stages.
                stopWatch.Start();

                var securityPlanAggResult = new SecurityPlanAggregateResult();
                List<object>? normalizedCombinedControls = null;
                AtlasQLNS.IGetMasterAssessmentById_GetMasterAssessmentById_Items? graphqlMasterAssessment = null;

                // Module decides which IDs feed MegaApi: components and masterassessments pass
                // RelatedId, securityplans passes Id. Any other module leaves
                // securityPlanAggResult as the empty instance created above and both optional
                // inputs null.
                switch (exportFileMetaData.Module)
                {
                    case "components":
                        // WaitAsync stops waiting after 600 seconds with TimeoutException, which
                        // the outer catch logs and rethrows; a cancelled token also ends the wait
                        // early.
                        securityPlanAggResult = await _securityPlanService.MegaApi(exportFileMetaData.RelatedId, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
                        // Only the components module fills normalizedCombinedControls, and only
                        // the CMMC-COMPONENT type passes them on to the builder.
                        normalizedCombinedControls = await _controlImplementationService.GetNormalizedCombinedControls(exportFileMetaData.Id, exportFileMetaData.RelatedId).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
                        break;
                    case "masterassessments":
                        securityPlanAggResult = await _securityPlanService.MegaApi(exportFileMetaData.RelatedId, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
                        
                        // Execute the GraphQL query for master assessment using the service
                        Console.WriteLine($"Executing GraphQL query for master assessment with ID: {exportFileMetaData.Id}");
                        try
                        {
                            var assessmentResult = await _client.GetMasterAssessmentById.ExecuteAsync(exportFileMetaData.Id, cancellationToken);

                            // Takes the first returned item; a missing payload or an empty Items
                            // list leaves graphqlMasterAssessment null, and the SAR and FEDRAMPSAP
                            // builders then receive null.
                            graphqlMasterAssessment = assessmentResult?.Data?.GetMasterAssessmentById?.Items?.FirstOrDefault();
                        }
                        catch (Exception gqlEx)
                        {
                            Console.WriteLine($"Error executing GraphQL query for master assessment: {gqlEx.Message}");
                            // Rethrown after logging, so a failed query aborts the export before
                            // any template is opened.
                            throw;
                        }
                        Console.WriteLine("GraphQL query for master assessment executed successfully");
                        break;
                    case "securityplans":
                        securityPlanAggResult = await _securityPlanService.MegaApi(exportFileMetaData.Id, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
                        break;
                }

                Console.WriteLine("Mega-API call completed, Time Elapsed: {0:hh\\:mm\\:ss}", stopWatch.Elapsed);

                // Captured once so every file name built below uses the same UTC date stamp.
                var now = DateTime.UtcNow;

                WordDocument? document = null;
                // ToUpper makes Type matching case-insensitive, e.g. cmmc-ssp selects the CMMC-SSP
                // case. An unmatched Type leaves document null, so Save is skipped and the upload
                // receives an empty stream.
                switch (exportFileMetaData.Type.ToUpper())
                {
                    case "CMMC-SSP":
                    {
                        // Fixed template paths are relative to the working directory; a missing
                        // file throws from the FileStream constructor, outside the inner try, so
                        // the exception propagates rather than producing false. Each case disposes
                        // its template stream in finally, even when the builder throws.
                        var fileStream = new FileStream("Resources/CMMC/WordTemplates/RenlaRen-CUI-SSP-Template-final.docx", FileMode.Open, FileAccess.Read);
                        try
                        {
                            document = new WordDocument(fileStream, FormatType.Automatic);
                            // BuildForm fills the open document in place; the document itself is
                            // saved after the switch.
                            await _sspDocBuilder.BuildForm(document, securityPlanAggResult, exportFileMetaData, _requestContext.BaseUrl);
                            FileNameToSaveAs = $"{exportFileMetaData.Type.ToUpper()}-SSP-Export-{exportFileMetaData.Id}_{now:yyyyMMdd}.docx";
                        }
                        finally
                        {
                            await fileStream.DisposeAsync();
                        }
                        break;
                    }
                    case "CMMC-COMPONENT":
                    {
                        var fileStream = new FileStream("Resources/CMMC/WordTemplates/RenlaRen-CUI-SSP-Template-final.docx", FileMode.Open, FileAccess.Read);
                        try
                        {
                            document = new WordDocument(fileStream, FormatType.Automatic);
                            // This overload also receives the normalized controls and the module
                            // name; the controls are null unless Module was components.
                            await _sspDocBuilder.BuildForm(document, securityPlanAggResult, normalizedCombinedControls, exportFileMetaData, exportFileMetaData.Module, _requestContext.BaseUrl);
                            FileNameToSaveAs = $"{exportFileMetaData.Type.ToUpper()}-SSP-Export-{exportFileMetaData.Id}_{now:yyyyMMdd}.docx";
                        }
                        finally
                        {
                            await fileStream.DisposeAsync();
                        }
                        break;
                    }
                    case "TAILORED":
                    {
                        var fileStream = new FileStream("Resources/GeneralTemplates/RenlaRen-SSP-Template.docx", FileMode.Open, FileAccess.Read);
                        try
                        {
                            document = new WordDocument(fileStream, FormatType.Automatic);
                            await _sspDocBuilder.BuildForm(document, securityPlanAggResult, exportFileMetaData, _requestContext.BaseUrl);
                            FileNameToSaveAs = $"{exportFileMetaData.Type.ToUpper()}-SSP-Export-{exportFileMetaData.Id}_{now:yyyyMMdd}.docx";
                        }
                        finally
                        {
                            await fileStream.DisposeAsync();
                        }
                        break;
                    }
                    case "SAR":
                    {
                        // The template path is version/filename under this root; the fallback
                        // keeps the same filename but looks in the rev4 folder.
                        var folderPath = "Exports/Resources/FedRAMP/";
                        // Version must be non-null, because GetDocumentSarFileName calls ToUpper
                        // on it before any path check.
                        var documentVersion = exportFileMetaData.Version;
                        var filename = GetDocumentSarFileName(documentVersion);
                        var filePath = Path.Combine(folderPath, documentVersion, filename);
                        // Falls back when the version would leave the root or the file is absent;
                        // e.g. Version ../x and Version rev9 both end up reading rev4/<filename>.
                        if(!IsInsideFolder(folderPath, filePath) || !FileExists(filePath)){filePath = Path.Combine(folderPath, DEFAULT_VERSION, filename); }
                        // The fallback path is not checked again, so a missing fallback file
                        // throws FileNotFoundException here.
                        var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                        try
                        {
                            document = new WordDocument(fileStream, FormatType.Automatic);

                            // Replace tags in the document first
                            await _documentProcessor.ReplaceTagsInDocumentAsync(
                                document, 
                                exportFileMetaData.RelatedId, 
                                exportFileMetaData.RelatedModule, 
                                exportFileMetaData.Id, 
                                exportFileMetaData.Module);

                            // Build the form with the GraphQL model
                            await _sspDocBuilder.BuildForm(
                                document, 
                                securityPlanAggResult, 
                                graphqlMasterAssessment, 
                                exportFileMetaData, 
                                _requestContext.BaseUrl);

                            // SAR and FEDRAMPSAP names use RelatedId while the SSP types use Id,
                            // with the yyyyMMdd stamp taken from the UTC time captured before the
                            // switch.
                            FileNameToSaveAs = $"{exportFileMetaData.Type.ToUpper()}-Export-{exportFileMetaData.RelatedId}_{now:yyyyMMdd}.docx";
                        }
                        finally
                        {
                            await fileStream.DisposeAsync();
                        }
                        break;
                    }
                    case "DOE":
                    {
                        var fileStream = new FileStream("Resources/DOE/WordTemplates/RenlaRen-DOE-SSP-Template.docx", FileMode.Open, FileAccess.Read);
                        try
                        {
                            document = new WordDocument(fileStream, FormatType.Automatic);
                            await _sspDocBuilder.BuildForm(document, securityPlanAggResult, exportFileMetaData, _requestContext.BaseUrl);
                            FileNameToSaveAs = $"{exportFileMetaData.Type.ToUpper()}-SSP-Export-{exportFileMetaData.Id}_{now:yyyyMMdd}.docx";
                        }
                        finally
                        {
                            await fileStream.DisposeAsync();
                        }
                        break;
                    }
                    case "LABS":
                    {
                        // Unlike the other cases, the LABS file name uses a fixed Labs prefix
                        // instead of the upper-cased Type.
                        var fileStream = new FileStream("Resources/GeneralTemplates/ISSP-MELDERO-Template.docx", FileMode.Open, FileAccess.Read);
                        try
                        {
                            document = new WordDocument(fileStream, FormatType.Automatic);
                            await _sspDocBuilder.BuildForm(document, securityPlanAggResult, exportFileMetaData, _requestContext.BaseUrl);
                            FileNameToSaveAs = $"Labs-SSP-Export-{exportFileMetaData.Id}_{now:yyyyMMdd}.docx";
                        }
                        finally
                        {
                            await fileStream.DisposeAsync();
                        }
                        break;
                    }
                    case "FEDRAMP":
                    {
                        var folderPath = "Exports/Resources/FedRAMP/";
                        var documentVersion = exportFileMetaData.Version;
                        // OverallCategorization shapes the rev4 file name, e.g. Moderate selects
                        // the Moderate baseline template; for rev5 it is ignored.
                        var filename = GetDocumentFileName(documentVersion, securityPlanAggResult.SecurityPlan.OverallCategorization);
                        var filePath = Path.Combine(folderPath, documentVersion, filename);
                        if(!IsInsideFolder(folderPath, filePath) || !FileExists(filePath)){filePath = Path.Combine(folderPath, DEFAULT_VERSION, filename);}
                        var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);

                        try
                        {
                            document = new WordDocument(fileStream, FormatType.Automatic);
                            await _sspDocBuilder.BuildForm(document, securityPlanAggResult, exportFileMetaData, _requestContext.BaseUrl);
                            // The version string appears in the file name exactly as given, e.g.
                            // FEDRAMP-rev5-SSP-Export-<Id>_<date>.docx, even when the rev4
                            // fallback template was used.
                            FileNameToSaveAs = $"{exportFileMetaData.Type.ToUpper()}-{documentVersion}-SSP-Export-{exportFileMetaData.Id}_{now:yyyyMMdd}.docx";
                        }
                        finally
                        {
                            await fileStream.DisposeAsync();
                        }
                        break;
                    }
                    case "FEDRAMPSAP":
                    {
                        var folderPath = "Exports/Resources/FedRAMP/";
                        var documentVersion = exportFileMetaData.Version;
                        // Same version-folder lookup and rev4 fallback as the SAR case, with the
                        // SAP template name.
                        var filename = GetDocumentSapFileName(documentVersion);
                        var filePath = Path.Combine(folderPath, documentVersion, filename);
                        if(!IsInsideFolder(folderPath, filePath) || !FileExists(filePath)){filePath = Path.Combine(folderPath, DEFAULT_VERSION, filename);}
                        var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                        try
                        {
                            document = new WordDocument(fileStream, FormatType.Automatic);
                            
                            // Replace tags in the document first
                            await _documentProcessor.ReplaceTagsInDocumentAsync(
                                document, 
                                exportFileMetaData.RelatedId, 
                                exportFileMetaData.RelatedModule, 
                                exportFileMetaData.Id, 
                                exportFileMetaData.Module);
                            
                            // Build the form with the GraphQL model
                            await _sspDocBuilder.BuildForm(
                                document, 
                                securityPlanAggResult, 
                                graphqlMasterAssessment, 
                                exportFileMetaData, 
                                _requestContext.BaseUrl);
                            
                            // Named by RelatedId, like the SAR export.
                            FileNameToSaveAs = $"{exportFileMetaData.Type.ToUpper()}-Export-{exportFileMetaData.RelatedId}_{now:yyyyMMdd}.docx";
                        }
                        finally
                        {
                            await fileStream.DisposeAsync();
                        }
                        break;
                    }
                    // Always reads from the rev5 folder with the categorization inserted into the
                    // file name; there is no version check or fallback, so a categorization
                    // without a matching template throws when the stream is opened.
                    case "APPENDIXA":
                    {
                        // Load Appendix A template file
                        var fileStream = new FileStream($"Exports/Resources/FedRAMP/rev5/RenlaRen-FedRAMP-SSP-Appendix-A-{securityPlanAggResult.SecurityPlan.OverallCategorization}-Security-Controls-Template.docx", FileMode.Open, FileAccess.Read);
                        try
                        {
                            document = new WordDocument(fileStream, FormatType.Automatic);
                            await _sspDocBuilder.BuildForm(document, securityPlanAggResult, exportFileMetaData, _requestContext.BaseUrl);
                            FileNameToSaveAs = $"{exportFileMetaData.Type.ToUpper()}-Appendix-A-Export-{exportFileMetaData.Id}_{now:yyyyMMdd}.docx";
                        }
                        finally
                        {
                            await fileStream.DisposeAsync();
                        }
                        break;
                    }
                    
                }

                Console.WriteLine($"{exportFileMetaData.Type.ToUpper()} SSP Form built, Time Elapsed: {{0:hh\\:mm\\:ss}}", stopWatch.Elapsed);

                // Saved to memory and rewound so the FormFile below reads the whole docx from the
                // start; if document is null the stream stays empty.
                var outputStream = new MemoryStream();
                document?.Save(outputStream, FormatType.Docx);
                outputStream.Position = 0;

                bool success;

                try {
                        Console.WriteLine($"Stream length: {outputStream.Length}");
                        Console.WriteLine($"File Name: {exportFileMetaData.FileName}");



                        // The using keeps outputStream open through the upload and the database
                        // save, then disposes it.
                        using (outputStream) {

                            // wordSSPExport is the form field name; the stored file name comes
                            // from FileNameToSaveAs.
                            var attachment = new FormFile(outputStream, 0, outputStream.Length, "wordSSPExport", FileNameToSaveAs);
                            Console.WriteLine($"New file exists with length: {attachment.Length}");
                            Console.WriteLine($"New file exists : { exportFileMetaData.FileName}");

                            // The file is attached to the exported item through Id and Module; the
                            // returned names, path and hashes are copied into the record below.
                            var fileUploadResult = await _fileStorageService.UploadFile(exportFileMetaData.Id, exportFileMetaData.Module, attachment, true);

                            // ParentId and ParentModule match the upload target, and UploadedById,
                            // CreatedById, LastUpdatedById and TenantsId all come from the
                            // captured request context.
                            var fileRecord = new files()
                            {
                                TrustedDisplayName = fileUploadResult.TrustedDisplayName,
                                TrustedStorageName = fileUploadResult.TrustedStorageName,
                                Id = Guid.NewGuid().ToString(),
                                UploadedById = _requestContext.UserId,
                                Size = attachment.Length,
                                MimeType = "application/msword",
                                FullPath = fileUploadResult.FullPath,
                                UploadDate = DateTime.UtcNow,
                                ParentId = exportFileMetaData.Id,
                                ParentModule = exportFileMetaData.Module,
                                FileHash = fileUploadResult.FileHash,
                                ShaHash = fileUploadResult.ShaHash,
                                TenantsId = _requestContext.TenantId,
                                CreatedById = _requestContext.UserId,
                                LastUpdatedById = _requestContext.UserId,
                                DateCreated = DateTime.UtcNow,
                                DateLastUpdated = DateTime.UtcNow
                            };

                            var dbContext = _dataRepository.GetDbContext();
                            dbContext.Add(fileRecord);
                            // The token is honoured here; a cancellation at this point lands in
                            // the catch below and turns into a false result instead of an
                            // exception.
                            await dbContext.SaveChangesAsync(cancellationToken);

                        }

                        success = true;
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the upload or record step is logged by stack trace only
                        // and reported as false; the document is still closed below.
                        Console.WriteLine($"ERROR Creating Attachment: {ex.StackTrace}");
                        success = false;
                    }

                
                    // Runs after both outcomes of the upload step; document is null only when no
                    // Type case matched.
                    document?.Close();

                    Console.WriteLine("Final document created, Time Elapsed: {0:hh\\:mm\\:ss}", stopWatch.Elapsed);

                    stopWatch.Stop();

                    return success;
            } catch (TaskCanceledException)
             {
                // Both catches only log which limit was hit and rethrow, so callers still see the
                // original exception.
                Console.WriteLine("Task `ExportSspAsDocument` didn't finish before the `CancellationToken`");
                throw;
            } catch (TimeoutException)
            {
                Console.WriteLine("Task `ExportSspAsDocument` didn't finish before the `TimeSpan`");
                throw;
            }
        }

        /// <summary>
        /// Converts an uploaded .docx to an HTML string in memory. The input is loaded as Docx
        /// explicitly, so other formats are not auto-detected; the upload stream is closed before
        /// the HTML is read back as UTF-8.
        /// </summary>
        public async Task<string> GetHTMLFromDocument(IFormFile file, CancellationToken cancellationToken = default)
        {
            var fileStream = file.OpenReadStream();
            //Load the template document, where the input type is Word template.
            using (WordDocument document = new WordDocument(fileStream, FormatType.Docx))
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    //Saves the Word document in to HTML format.
                    document.Save(stream, FormatType.Html);
                    //Disposes the document.
                    document.Close();

                    // Rewinds so the reader starts at the first byte DocIO wrote.
                    stream.Position = 0;
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8) )
                    {
                        fileStream.Close();
                        string result = await reader.ReadToEndAsync(cancellationToken);
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Same conversion for a caller-supplied stream; the caller's stream is closed here and
        /// cannot be read again afterwards.
        /// </summary>
        public async Task<string> GetHTMLFromDocumentStream(Stream fileStream, CancellationToken cancellationToken = default)
        {
            using (var document = new WordDocument(fileStream, FormatType.Docx))
            {
                using (var stream = new MemoryStream())
                {
                    document.Save(stream, FormatType.Html);
                    document.Close();

                    stream.Position = 0;
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        fileStream.Close();
                        string result = await reader.ReadToEndAsync(cancellationToken);
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Fills brace-delimited placeholders in a policy template and returns a new, rewound docx
        /// stream that the caller owns. The DocIO work runs on the thread pool; the token only
        /// keeps that work from starting.
        /// </summary>
        public async Task<Stream> SetPolicyTemplateParameters(Stream fileStream, atlas.Models.policies policy, CancellationToken cancellationToken)
        {
            var bytesToBeReturned = await Task.Run(() =>
            {
                using (WordDocument document = new WordDocument(fileStream, FormatType.Docx))
                {
                    // Matches one or more opening braces, then letters, digits 1 to 9 and spaces,
                    // then one or more closing braces: {{Org Name}} matches, but {Item0} or
                    // {Org-Name} does not, so those stay as written.
                    TextSelection[] selections = document.FindAll(new Regex("{+[a-zA-Z1-9 ]*}+"));
                    if (selections != null && selections.Length > 0)
                    {
                        foreach (TextSelection selection in selections)
                        {
                            IWTextRange textRange = selection.GetAsOneRange();

                            // With no parameters at all, placeholders are left unchanged and
                            // unhighlighted.
                            if (policy.PolicyParameters.Any())
                            {
                                // Braces are stripped and the rest is compared case-sensitively to
                                // Name, so {{Org Name}} looks up Org Name; the first parameter
                                // with that name wins. Unknown names keep their text and are
                                // highlighted.
                                var parameter = policy.PolicyParameters.FirstOrDefault(p => p.Name == textRange.Text.Replace("{", "").Replace("}", ""));
                                if (parameter == null)
                                {
                                    textRange.CharacterFormat.HighlightColor = Color.Yellow;
                                }
                                else
                                {
                                    // A non-empty Value wins over Default; e.g. an empty Value
                                    // with Default 30 days writes 30 days.
                                    textRange.Text =
                                        (!string.IsNullOrEmpty(parameter.Value) ? parameter.Value : parameter.Default);

                                    // use the parameter name and highlight it in the document to make it more obvious.
                                    if (textRange.Text == "")
                                    {
                                        textRange.Text = parameter.Name;
                                        textRange.CharacterFormat.HighlightColor = Color.Yellow;
                                    }
                                }
                            }
                        }
                    }

                    // Create a MemoryStream object to hold the document data
                    MemoryStream stream = new MemoryStream();

                    //Saves the Word document in to a memory stream in docx format.
                    document.Save(stream, FormatType.Docx);
                    document.Close();

                    // Rewound so the caller reads from the start; the stream is not disposed
                    // because it is the return value.
                    stream.Position = 0;

                    return stream;
                }
            }, cancellationToken);

            return bytesToBeReturned;
        }

        /// <summary>
        /// Builds a .docx upload from stored HTML. Checks run in order: an empty string throws
        /// ArgumentException, then a null file throws ArgumentNullException; a null htmlString
        /// fails earlier on Length.
        /// </summary>
        public IFormFile CreatePolicyTemplateFileFromHTMLString(atlas.Models.files file, string htmlString)
        {
            if (htmlString.Length == 0) {
                throw new ArgumentException("Invalid policy template HTML string");
            }

            ArgumentNullException.ThrowIfNull(file, nameof(file));

            // Each exact <br> becomes a paragraph break: <p>a<br>b</p> turns into
            // <p>a</p><p>b</p>. Self-closed forms such as <br/> are not changed.
            htmlString = htmlString.Replace("<br>", "</p><p>");


            byte[] byteArray = Encoding.UTF8.GetBytes(htmlString);
            MemoryStream stream = new MemoryStream(byteArray);

            // Create a Word document and load  
            WordDocument document = new WordDocument(stream, FormatType.Html, XHTMLValidationType.None);

            // XHTMLValidationType.None above lets DocIO load HTML that is not well-formed XHTML.
            using var outputStream = new MemoryStream();
            document.Save(outputStream, FormatType.Docx);
            document.Close();
            outputStream.Position = 0;

            // Copied into a fresh stream because outputStream is disposed when the method returns;
            // the FormFile uses TrustedDisplayName as both its field name and file name.
            byteArray = outputStream.ToArray();
            MemoryStream memoryStream = new MemoryStream(byteArray);
            var returnFile = new FormFile(memoryStream, 0, byteArray.Length, file.TrustedDisplayName, file.TrustedDisplayName);

            return returnFile;
        }


        /// <summary>
        /// Same HTML-to-Word conversion without the empty check or &lt;br&gt; rewriting; all work
        /// is synchronous and Task.FromResult only wraps the finished stream.
        /// </summary>
        public async Task<Stream> GenerateWordDocStreamFromHTMLString(string htmlString, CancellationToken cancellationToken)
        {
            byte[] byteArray = Encoding.UTF8.GetBytes(htmlString);
            MemoryStream stream = new MemoryStream(byteArray);

            // Create a Word document and load  
            WordDocument document = new WordDocument(stream, FormatType.Html, XHTMLValidationType.None);

            using (var outputStream = new MemoryStream())
            {
                document.Save(outputStream, FormatType.Docx);
                document.Close();
                outputStream.Position = 0;

                // The bytes are copied out before the using block disposes outputStream; the new
                // stream starts at position 0.
                byteArray = outputStream.ToArray();
                MemoryStream memoryStream = new MemoryStream(byteArray);

                var returnStream = await Task.FromResult(memoryStream);
                return returnStream;
            }
        }

        private static string FixHtmlTags(string htmlString)
        {
            // the files store in the database sometimes have a self enclosed tag 
            // eg: <br> instead of <br/> and it causes a failure on the backend
            // this fixes it by finding all tags that aren't correctly formatted

            TimeSpan regexTimeout = TimeSpan.FromSeconds(1);
            // Captures the tag name and its attributes; \b keeps longer tags such as <brand> from
            // matching. <br> becomes <br></br> and <img src=x> becomes <img src=x></img>. A match
            // running past one second throws RegexMatchTimeoutException.
            var rx = new Regex(@"<(br|img)(\b[^>]*)>", RegexOptions.None, regexTimeout);
            var result = rx.Replace(htmlString, "<$1$2></$1>");
            return result;
        }

        /// <summary>
        /// Maps a version to the SSP template name after ToUpper, so rev4 and REV4 are the same; a
        /// null version throws.
        /// </summary>
        internal static string GetDocumentFileName(string version, string categorization)
        {
            switch (version.ToUpper())
            {
                case "REV4":
                    return $"RenlaRen-FedRAMP-SSP-{categorization}-Baseline-Template.docx";
                case "REV5":
                    // NOTE: categorization doesn't need to be part of the file name as there's only a single template for LI-SaaS
                    return "RenlaRen-FedRAMP-LI-SaaS-Baseline-System-Security-Plan-(SSP).docx";
                default:
                    // Unknown versions share the rev4 pattern, for example
                    // "RenlaRen-FedRAMP-SSP-Moderate-Baseline-Template.docx" for Moderate.
                    return $"RenlaRen-FedRAMP-SSP-{categorization}-Baseline-Template.docx";
            }
        }

        /// <summary>
        /// rev5 selects the longer SAR template name; every other version, including unknown ones,
        /// gets the rev4 name, which the caller then looks for in the requested folder or in rev4.
        /// </summary>
        internal static string GetDocumentSarFileName(string version)
        {
            switch (version.ToUpper())
            {
                case "REV4":
                    return $"RenlaRen-FedRAMP-SAR-Template.docx";
                case "REV5":
                    return "RenlaRen-FedRAMP-Security-Assessment-Report-(SAR)-Template.docx";
                default:
                    return $"RenlaRen-FedRAMP-SAR-Template.docx";
            }

        }

        /// <summary>
        /// Same mapping as the SAR names, for SAP templates.
        /// </summary>
        internal static string GetDocumentSapFileName(string version)
        {
            switch (version.ToUpper())
            {
                case "REV4":
                    return $"RenlaRen-FedRAMP-SAP-Template.docx";
                case "REV5":
                    return "RenlaRen-FedRAMP-Security-Assessment-Plan-(SAP)-Template.docx";
                default:
                    return $"RenlaRen-FedRAMP-SAP-Template.docx";
            }

        }

    }
}
