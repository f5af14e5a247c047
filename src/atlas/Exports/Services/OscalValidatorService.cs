/*
 * Sends a stored OSCAL file to a remote validation endpoint and saves the validator's reply as a
 * new file. ValidateOscalFileAsync downloads the file from storage and hands the stream to
 * SendFileAsFormToUrl for a multipart POST. It then reads the response body and, on success,
 * passes that text with the given metadata to the saver service. It returns true only when the
 * request succeeds and the saver returns a file.
 */
using Atlas.Application.Interfaces;
using Atlas.Exports.Contracts;
using Microsoft.Extensions.Logging;

namespace Atlas.Exports.Services;

public class OscalValidatorService : IOscalValidatorService
{
    private readonly IFileStorageService _fileStorageService;
    private readonly ISaverService _saverService;
    private readonly ILogger<OscalValidatorService> _logger;
    private readonly IHttpClientFactory _clientFactory;
    /// <summary>
    /// Sent as the "_authcode" form field with every request.
    /// </summary>
    private const string ValidationAuthCode = "<VALIDATION_AUTH_CODE>";
    private const string NistValidationUrl =
        "http://validator.example/api/aNISTValidatefile";

    /// <summary>
    /// Sent as the "revision" form field.
    /// </summary>
    private const string Revision = "rev5";

    public OscalValidatorService(IFileStorageService fileStorageService,
        IHttpClientFactory clientFactory,
        ISaverService saverService,
        ILogger<OscalValidatorService> logger)
    {
        _fileStorageService = fileStorageService;
        _clientFactory = clientFactory;
        _saverService = saverService;
        _logger = logger;
    }

    public async Task<bool> ValidateOscalFileAsync(atlas.Models.files file,
        ExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default)
    {
        var resultFile = await _fileStorageService.DownloadFile(file.ParentId, file.ParentModule, file.TrustedStorageName,
            file.FileHash);
        var fileBytes = resultFile;
        var response = await SendFileAsFormToUrl(fileBytes, NistValidationUrl, file.TrustedDisplayName);
        // The body is read before the status check so that a failed validation can log the
        // validator's message.
        var taskResult = response.Content.ReadAsStringAsync(cancellationToken).Result;
        if (!response.IsSuccessStatusCode)
        {
            _logger.LogError("OSCAL validation failed. Result: {Result}", taskResult);
            return false;
        }

        Console.WriteLine("Validation complete for {0}", file.TrustedDisplayName);

        var valFile = await _saverService.SaveTextFileAsync(taskResult, fileMetaData, cancellationToken);
        if (valFile != null) return true;

        _logger.LogError("Failed to save validation result to file store");
        return false;
    }

    private async Task<HttpResponseMessage> SendFileAsFormToUrl(Stream file, string url, string fname)
    {
        byte[] fileData;
        // The whole stream is buffered into a byte array for the form's file part.
        using (var ms = new MemoryStream())
        {
            await file.CopyToAsync(ms);
            fileData = ms.ToArray();
        }

        var request = new HttpRequestMessage(HttpMethod.Post, url);
        // The file part carries the display name as its file name, alongside two plain text
        // fields.
        var form = new MultipartFormDataContent
        {
            {new ByteArrayContent(fileData, 0, fileData.Length), "multipartFile", fname},
            {new StringContent(Revision), "revision"},
            {new StringContent(ValidationAuthCode), "_authcode"}
        };
        request.Content = form;
        var client = _clientFactory.CreateClient();
        // The 180-second limit applies only to this client instance; a longer call fails with a
        // timeout exception instead of returning a response.
        client.Timeout = TimeSpan.FromSeconds(180);
        return await client.SendAsync(request);
    }
}
