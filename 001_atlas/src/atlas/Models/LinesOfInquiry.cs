namespace atlas.Models
{
    public partial class LinesOfInquiry
    {
        public int Id { get; set; }
    }
}
