namespace atlas.Models
{
    public partial class Requirement
    {
        public int Id { get; set; }
    }
}
