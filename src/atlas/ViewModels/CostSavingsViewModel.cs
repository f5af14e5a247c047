namespace atlas.ViewModels
{
    public class CostSavingsViewModel
    {
        public int Id { get; set; }
        public string JobName { get; set; }
        public int? ApiId { get; set; }
        public string AiModel { get; set; }
        public string TokensUsed { get; set; }
        public string WordsRead { get; set; }
        public string WordsCreated { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public string ExecutedById { get; set; }
        public DateTime DateExecuted { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateLastUpdated { get; set; }
    }
}
