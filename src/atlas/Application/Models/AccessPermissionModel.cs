namespace Atlas.Application.Models
{
    /// <summary>
    /// A record and the kind of access asked for it.
    /// </summary>
    public class AccessPermissionModel
    {
        public int Id { get; set; }
        public string Type { get; set; }
    }
}
