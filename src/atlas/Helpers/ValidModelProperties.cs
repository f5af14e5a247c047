namespace atlas.Helpers
{
    /// <summary>
    /// Model names a record can be related to. As a number an IsRelatedToModule value is the
    /// module's id (ModuleIdentification: tasks is 18); by name it is the module's name.
    /// </summary>
    public static class ValidModelProperties
    {
        public enum IsRelatedToModule
        {
            tasks = 18
        }
    }
}
