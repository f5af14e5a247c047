namespace Atlas.Application.Models
{
    public class CatalogFileValidationResult
    {

    }
}
