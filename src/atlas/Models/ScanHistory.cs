using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ScanHistory : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public string ParentModule { get; set; }
        public int ParentId { get; set; }
        public string ScanningTool { get; set; }
        public int? SicuraId { get; set; }
        public int? TenableId { get; set; }
        public DateTime ScanDate { get; set; }
        public string ScannedIPs { get; set; }
        public string Checks { get; set; }
        public string vInfo { get; set; }
        public string vLow { get; set; }
        public string vMedium { get; set; }
        public string vHigh { get; set; }
        public string vCritical { get; set; }
        public string UUID { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
