namespace atlas.Models
{
    public partial class Blobfiles
    {
        public int Id { get; set; }
        public int BlobId { get; set; }
    }
}
