using Microsoft.AspNetCore.Http;

namespace Atlas.Application.Models
{
    /// <summary>
    /// A document the export builder generated: the file (also stored under the record) and the
    /// module it was stored under.
    /// </summary>
    public class DocumentGenerationResultModel
    {
        public IFormFile File { get; set; }
        public string ModuleName { get; set; }
    }
}
