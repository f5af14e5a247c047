namespace atlas.Models
{
    public partial class UcfCommonControlMetadata
    {
        public int Id { get; set; }
    }
}
