namespace Atlas.Application.Services
{
    /// <summary>
    /// Functions the dashboard projections call on each row (run in the final projection, after the
    /// rows are read).
    /// </summary>
    public static class AtlasFunctions
    {
        /// <summary>
        /// The date a record is still due by, given its upper-cased status: its planned finish while
        /// it is open, none once it is closed or complete.
        /// </summary>
        public static DateTime? InvokeRelativeFinishDateDefinitor(string status, DateTime? plannedFinish)
        {
            if (status == "CLOSED" || status == "COMPLETE")
            {
                return null;
            }

            return plannedFinish;
        }
    }
}
