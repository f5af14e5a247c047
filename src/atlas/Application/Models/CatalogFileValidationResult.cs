namespace Atlas.Application.Models
{
    /// <summary>
    /// The check of a catalog file before import: whether it holds a catalog, and whether a catalog of its UUID
    /// is installed already.
    /// </summary>
    public class CatalogFileValidationResult
    {
        public bool IsValid { get; set; }
        public bool ExistingCatalog { get; set; }
        public int? ExistingCatalogId { get; set; }
        public string Title { get; set; }
    }
}
