namespace Atlas.Application.Models
{
    public class FileUpdateModel
    {
        public string FileHash { get; set; }
        public string Folder { get; set; }
        public string FullPath { get; set; }
        public string Id { get; set; }
        public bool IsPublic { get; set; }
        public string MimeType { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string PartId { get; set; }
        public string PartType { get; set; }
        public string ShaHash { get; set; }
        public long Size { get; set; }
        public string Tags { get; set; }
        public string TrustedDisplayName { get; set; }
        public string TrustedStorageName { get; set; }
        public DateTime? UploadDate { get; set; }
        public string UploadedById { get; set; }
    }
}
