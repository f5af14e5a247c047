namespace Atlas.Application.Models
{
    public class RiskModelModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string Matrix { get; set; }
        public string ModelType { get; set; }
        public string Title { get; set; }
    }
}
