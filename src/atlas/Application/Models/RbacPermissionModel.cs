namespace Atlas.Application.Models
{
    /// <summary>
    /// One record of a module that a user holds a permission on through their groups
    /// (IRbacService.GetPermissionsFor).
    /// </summary>
    public class RbacPermissionModel
    {
        public int ChildRecordId { get; set; }
    }
}
