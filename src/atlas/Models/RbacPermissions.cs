namespace atlas.Models
{
    /// <summary>
    /// The access an rbac entry grants a group on a record (rbac.PermissionsType); the values match
    /// AccessPermissionsLevels.
    /// </summary>
    public static class RbacPermissions
    {
        public const int Read = 1;
        public const int ReadUpdate = 2;
    }
}
