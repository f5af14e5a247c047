namespace atlas.Models
{
    public partial class DateExtensions
    {
        public int Id { get; set; }
    }
}
