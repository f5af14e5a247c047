namespace atlas.Models
{
    public partial class LeveragedAuthorizations
    {
        public int Id { get; set; }
    }
}
