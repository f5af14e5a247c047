namespace atlas.Helpers
{
    /// <summary>
    /// The chart types a report builder query can name (ReportBuilderConfigQueryModel.ChartType).
    /// </summary>
    public static class ReportBuilderChartTypes
    {
        public const string None = nameof(None);
    }
}
