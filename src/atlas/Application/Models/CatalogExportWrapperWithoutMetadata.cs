namespace Atlas.Application.Models
{
    /// <summary>
    /// The catalog export under its "Catalog" key, written without the stored records' ids: the shape an import
    /// reads.
    /// </summary>
    public class CatalogExportWrapperWithoutMetadata
    {
        public CatalogImportModel Catalog { get; set; }
    }
}
