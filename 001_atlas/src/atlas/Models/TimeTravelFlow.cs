namespace atlas.Models
{
    public partial class TimeTravelFlow
    {
        public int Id { get; set; }
    }
}
