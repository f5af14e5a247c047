namespace atlas.Models
{
    public partial class Stakeholders
    {
        public int Id { get; set; }
    }
}
