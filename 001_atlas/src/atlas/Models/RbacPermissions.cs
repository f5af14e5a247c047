namespace atlas.Models
{
    /// <summary>
    /// The access an rbac entry grants a group on a record.
    /// </summary>
    public enum RbacPermissions
    {
        Read = 1,
        ReadUpdate = 2
    }
}
