namespace atlas.Services
{
    /// <summary>
    /// Modules' mapped names: the name a module's records go by in links ("/modules/{name}/{id}"),
    /// in NavigationNode.moduleMappedName and in the navigation counts.
    /// </summary>
    public static class moduleMappedNames
    {
        public const string assrisks = "assrisks";
    }
}
