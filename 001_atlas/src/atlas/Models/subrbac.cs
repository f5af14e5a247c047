namespace atlas.Models
{
    public partial class subrbac
    {
        public int Id { get; set; }
    }
}
