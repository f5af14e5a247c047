namespace Atlas.Application.Models
{
    public class CauseCodeCreateModel
    {
        public string CauseCode { get; set; }
        public string CauseName { get; set; }
        public string CauseType { get; set; }
        public string ParentCauseCode { get; set; }
        public int? ParentCauseId { get; set; }
        public string ParentCauseName { get; set; }
    }
}
