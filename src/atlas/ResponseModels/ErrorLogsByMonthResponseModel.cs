namespace Atlas.ResponseModels
{
    /// <summary>
    /// The logged errors of one month, one row of LoggingService.GetErrorLogCountByMonth's query (its
    /// column aliases).
    /// </summary>
    public class ErrorLogsByMonthResponseModel
    {
        public int Month { get; set; }
        public int TotalErrors { get; set; }
    }
}
