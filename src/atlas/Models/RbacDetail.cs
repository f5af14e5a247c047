namespace atlas.Models
{
    /// <summary>
    /// The highest permission a user holds on one record of a module through their groups
    /// (RbacPermissions: 0 none, 1 read, 2 read and update).
    /// </summary>
    public class RbacDetail
    {
        public int PermissionsType { get; set; }
    }
}
