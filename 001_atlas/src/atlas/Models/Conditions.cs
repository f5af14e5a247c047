namespace atlas.Models
{
    public partial class Conditions
    {
        public int Id { get; set; }
    }
}
