namespace atlas.Models
{
    public partial class controlImplementationStatementAsset
    {
        public int Id { get; set; }
    }
}
