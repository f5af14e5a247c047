/*
 * Wraps an uploaded IFormFile so it can be passed on under a different file name. FileName holds
 * the name given to the constructor, while every other member forwards to the wrapped file.
 */
namespace atlas.ViewModels
{
    public class CustomFormFile : IFormFile
    {
        private readonly IFormFile _originalFile;

        public string FileName { get; set; } // This can be modified

        public CustomFormFile(IFormFile originalFile, string newFileName)
        {
            _originalFile = originalFile;
            FileName = newFileName;
        }

        public Stream OpenReadStream() => _originalFile.OpenReadStream();
        public void CopyTo(Stream target) => _originalFile.CopyTo(target);
        public Task CopyToAsync(Stream target, CancellationToken cancellationToken = default) => _originalFile.CopyToAsync(target, cancellationToken);

        public long Length => _originalFile.Length;
        public string ContentType => _originalFile.ContentType;
        /// <summary>
        /// ContentDisposition and Headers are forwarded unchanged, so any file name inside them
        /// stays the original one.
        /// </summary>
        public string ContentDisposition => _originalFile.ContentDisposition;
        public IHeaderDictionary Headers => _originalFile.Headers;
        public string Name => _originalFile.Name;
    }
}
