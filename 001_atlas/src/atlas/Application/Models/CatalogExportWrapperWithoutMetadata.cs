namespace Atlas.Application.Models
{
    /// <summary>
    /// The catalog export under its "Catalog" key, written without the metadata block.
    /// </summary>
    public class CatalogExportWrapperWithoutMetadata
    {
        public CatalogExportModel Catalog { get; set; }
    }
}
