namespace atlas.Helpers
{
    /// <summary>
    /// The kinds of wayfinder activity. The two smart kinds go by two names each: the one a
    /// wayfinder is created with (its rule is stored for it) and the one the rule is checked under.
    /// </summary>
    public enum WayfinderActivityType
    {
        SmartActivity,
        SmartUserSelection,
        DataValidationSmartActivity = SmartActivity,
        RequiredAttachmentSmartActivity = SmartUserSelection
    }
}
