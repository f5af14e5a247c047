namespace atlas.Models
{
    public partial class ImplementationOption
    {
        public int Id { get; set; }
    }
}
