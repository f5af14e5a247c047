/*
 * Edits a Syncfusion DocIO WordDocument in place: replaces tags given related and own record ids
 * and module names, and applies export options.
 */
using System.Threading.Tasks;
using Syncfusion.DocIO.DLS;

namespace Atlas.ServiceContracts;

public interface IDocumentProcessor
{
    Task ReplaceTagsInDocumentAsync(WordDocument document, int relatedId, string relatedModule, int id, string module);
    Task ExportOptionsProcessor(WordDocument document, string[] exportOptions);

}
