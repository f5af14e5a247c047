/*
 * Describes one stored file: a string key, display and storage names, size, type, path, two hash
 * fields, folder, tags, parent linkage, part data and upload audit.
 */
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class FileResponseModel 
    {
        #region Properties
        [Key]
        public string Id { get; set; } = null!;
        public string? TrustedDisplayName { get; set; }
        public string? TrustedStorageName { get; set; }
        /// <summary>
        /// Size is a long, so values beyond int's 2,147,483,647 limit fit.
        /// </summary>
        public long Size { get; set; }
        public string? MimeType { get; set; }
        public string? FullPath { get; set; }
        public string? FileHash { get; set; }
        public string? ShaHash { get; set; }
        public string? Folder { get; set; }
        public string? Tags { get; set; }
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }
        public string? PartType { get; set; }
        public string? PartId { get; set; }
        public string? UploadedBy { get; set; }
        public string? UploadedById { get; set; }
        public DateTime? UploadDate { get; set; }
        #endregion
    }
}
