using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class files : IEntity
    {
        public string Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string TrustedStorageName { get; set; }
        public string FileHash { get; set; }
        public string TrustedDisplayName { get; set; }
        public string MimeType { get; set; }
        public bool IsPublic { get; set; }
        public long Size { get; set; }
        public string FullPath { get; set; }
        public string PartType { get; set; }
        public string PartId { get; set; }
        public string UploadedById { get; set; }
        public DateTime? UploadDate { get; set; }
        public string ShaHash { get; set; }
        public string Folder { get; set; }
        public string Tags { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser UploadedBy { get; set; }
        public string FileIdentifier { get; set; }
        public string FileData { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public string CreatedByUserId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? LastModifiedDate { get; set; }
        public int SortOrder { get; set; }

        // A file is keyed by the GUID string it is stored under; the int Id the repositories
        // read through IEntity is not a column of this table.
        int IEntity.Id { get; set; }
    }
}
