namespace atlas.Models
{
    public partial class SoftwareInventory
    {
        public int Id { get; set; }
    }
}
