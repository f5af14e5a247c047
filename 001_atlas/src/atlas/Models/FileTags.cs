namespace Atlas.Models
{
    public partial class FileTags
    {
        public int Id { get; set; }
    }
}
