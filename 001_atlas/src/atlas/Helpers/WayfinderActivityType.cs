namespace atlas.Helpers
{
    /// <summary>
    /// The kinds of wayfinder activity.
    /// </summary>
    public enum WayfinderActivityType
    {
        SmartActivity,
        SmartUserSelection,
        DataValidationSmartActivity,
        RequiredAttachmentSmartActivity
    }
}
