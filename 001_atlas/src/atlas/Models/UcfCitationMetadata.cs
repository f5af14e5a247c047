namespace atlas.Models
{
    public partial class UcfCitationMetadata
    {
        public int Id { get; set; }
    }
}
