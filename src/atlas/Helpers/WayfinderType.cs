namespace atlas.Helpers
{
    /// <summary>
    /// Where a wayfinder came from.
    /// </summary>
    public enum WayfinderType
    {
        Seeded
    }
}
