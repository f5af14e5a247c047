namespace Atlas.Application.Models
{
    public class LanguageModelQueryResponse
    {
        public string model { get; set; }
        public string usage { get; set; }
    }
}
