namespace Atlas.Models.Contracts
{
    /// <summary>
    /// A user's access to a record; the values match RbacPermissions, so an rbac entry's type casts to it.
    /// </summary>
    public enum AccessPermissionsLevels
    {
        None = 0,
        Read = 1,
        ReadUpdate = 2
    }
}
