namespace atlas.Helpers
{
    /// <summary>
    /// The length of the periods dates are grouped into for a chart (DateTime.ToIntervalName).
    /// </summary>
    public enum Interval
    {
        Monthly
    }
}
