namespace atlas.Models
{
    public partial class Blobfiles
    {
        public int Id { get; set; }
        public int BlobId { get; set; }
        public string FileName { get; set; }
        public string SafeFileName { get; set; }
    }
}
