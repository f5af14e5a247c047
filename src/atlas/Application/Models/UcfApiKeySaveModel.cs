namespace Atlas.Application.Models
{
    public class UcfApiKeySaveModel
    {
        public DateTime ExpirationDate { get; set; }
        public bool IsSaved { get; set; }
        public bool IsValid { get; set; }
    }
}
