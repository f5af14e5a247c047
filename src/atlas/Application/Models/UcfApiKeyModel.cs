namespace Atlas.Application.Models
{
    public class UcfApiKeyModel
    {
        public string UcfApiKey { get; set; }
    }
}
