namespace Atlas.ResponseModels
{
    public class CostSavingsBaseResponseModel
    {
        public string AiModel { get; set; }
        public int? ApiId { get; set; }
        public bool IsPublic { get; set; }
        public string JobName { get; set; }
        public string TokensUsed { get; set; }
        public string WordsCreated { get; set; }
        public string WordsRead { get; set; }
    }
}
