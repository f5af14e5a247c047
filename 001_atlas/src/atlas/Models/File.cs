namespace atlas.Models
{
    public partial class File
    {
        public int Id { get; set; }
    }
}
