namespace atlas.Helpers
{
    /// <summary>
    /// The progress of a wayfinder activity.
    /// </summary>
    public enum WayfinderActivityStatus
    {
        Seeded
    }
}
