namespace atlas.Models
{
    public partial class oscalNamespaceMapping
    {
        public int Id { get; set; }
    }
}
