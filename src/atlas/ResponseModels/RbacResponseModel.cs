namespace Atlas.ResponseModels
{
    /// <summary>
    /// One rbac grant as RbacService.GetRbacRecordsFor reads it: the group granted, the grant's id
    /// and the record (module and parent id) it grants on.
    /// </summary>
    public class RbacResponseModel
    {
        public string GroupName { get; set; }
        public int RbacId { get; set; }
        public int GroupsId { get; set; }
        public int ModuleId { get; set; }
        public int ParentId { get; set; }
        public int PermissionsType { get; set; }
    }
}
