namespace atlas.Models
{
    public partial class safeguards
    {
        public int Id { get; set; }
    }
}
