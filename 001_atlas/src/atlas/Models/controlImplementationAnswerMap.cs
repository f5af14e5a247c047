namespace atlas.Models
{
    public partial class controlImplementationAnswerMap
    {
        public int Id { get; set; }
    }
}
