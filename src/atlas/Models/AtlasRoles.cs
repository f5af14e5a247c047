namespace atlas.Models
{
    /// <summary>
    /// Role names as [Authorize(Roles = ...)] lists them; each is the Name of a seeded role.
    /// </summary>
    public static class AtlasRoles
    {
        public const string Administrator = "Administrator";
        public const string GeneralUser = "GeneralUser";
        public const string Maintainer = "Maintainer";
        public const string Manager = "Manager";
        public const string PolicyUser = "PolicyUser";
        public const string ProjectUser = "ProjectUser";
        public const string ReadOnly = "ReadOnly";
        public const string SecurityPlanUser = "SecurityPlanUser";
        public const string SupplyChainUser = "SupplyChainUser";
    }
}
