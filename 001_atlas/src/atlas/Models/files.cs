namespace atlas.Models
{
    public partial class files
    {
        public int Id { get; set; }
    }
}
