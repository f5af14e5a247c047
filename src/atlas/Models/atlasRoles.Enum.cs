namespace atlas.Models
{
    /// <summary>
    /// Role names for nameof() in [Authorize(Roles = ...)]; each is the Name of a seeded role.
    /// </summary>
    public enum atlasRoles
    {
        Administrator,
        GeneralUser,
        Maintainer,
        Manager,
        PolicyUser,
        ProjectUser,
        ReadOnly,
        SecurityPlanUser,
        SupplyChainUser
    }
}
