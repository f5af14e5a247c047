namespace Atlas.ResponseModels
{
    /// <summary>
    /// The access levels the caller holds on one record (RbacService.GetAccessLevels).
    /// </summary>
    public class AccessPermissionResponseModel
    {
        public string Type { get; set; }
        public int Id { get; set; }
        public string Field { get; set; }
        public List<object> AccessLevels { get; set; }
    }
}
