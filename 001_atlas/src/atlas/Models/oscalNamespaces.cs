namespace atlas.Models
{
    public partial class oscalNamespaces
    {
        public int Id { get; set; }
    }
}
