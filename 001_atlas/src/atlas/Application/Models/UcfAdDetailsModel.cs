namespace Atlas.Application.Models
{
    public class UcfAdDetailsModel
    {

    }
}
