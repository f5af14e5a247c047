namespace Atlas.Application.Models
{
    public class CatalogFileValidationResult
    {
        public bool ExistingCatalog { get; set; }
    }
}
