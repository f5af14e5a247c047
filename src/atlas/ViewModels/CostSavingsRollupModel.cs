namespace atlas.ViewModels
{
    /// <summary>
    /// One month of a year's cost savings (CostSavingsController.CostSavingsByYear).
    /// </summary>
    public class CostSavingsRollupModel
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public int RecordCount { get; set; }
        public int TokensUsed { get; set; }
        public int TotalWordsCreated { get; set; }
        public int TotalWordsRead { get; set; }
    }
}
