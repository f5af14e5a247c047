namespace atlas.Models
{
    public partial class TimeTravel
    {
        public int Id { get; set; }
    }
}
