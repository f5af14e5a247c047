namespace Atlas.Application.Models
{
    public class SecretsData
    {
        public string Forbidden { get; set; }
        public bool Required { get; set; }
    }
}
