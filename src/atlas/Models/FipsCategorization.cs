namespace atlas.Models
{
    /// <summary>
    /// FIPS 199 security categorization levels, in the order of their impact.
    /// </summary>
    public enum FipsCategorization
    {
        Low = 1,
        Moderate = 2,
        High = 3
    }
}
