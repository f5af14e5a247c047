/*
 * Persists export output, either an XML document or plain text, under the given export metadata,
 * and returns the resulting file record, the same type the OSCAL validator takes.
 */
using System.Xml.Linq;
using atlas.Models;
using Atlas.Exports.Services;


namespace Atlas.Exports.Contracts;

public interface ISaverService
{
    Task<files> SaveXmlFileAsync(XDocument xmlData, ExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    Task<files> SaveTextFileAsync(string fileData, ExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);
}
