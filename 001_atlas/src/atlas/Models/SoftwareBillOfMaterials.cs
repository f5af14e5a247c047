namespace atlas.Models
{
    public partial class SoftwareBillOfMaterials
    {
        public int Id { get; set; }
    }
}
