namespace Atlas.Application.Models
{
    public class RiskMatrixModel
    {
        public string Guidance { get; set; }
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string MatrixType { get; set; }
        public string OverrideTitle { get; set; }
        public int? ParentModelId { get; set; }
        public int Score { get; set; }
        public string Title { get; set; }
        public string UUID { get; set; }
    }
}
