namespace Atlas.ResponseModels
{
    /// <summary>
    /// How many events (or logins) one month had, one row of the by-month queries of
    /// HistoryController.GetEventCountByMonth and UserService.GetLoginCountByMonth (their column
    /// aliases).
    /// </summary>
    public class MonthlyTotalsResponseModel
    {
        public int Month { get; set; }
        public int Total { get; set; }
    }
}
