namespace atlas.Models
{
    public partial class requirementSets
    {
        public int Id { get; set; }
    }
}
