namespace atlas.Models
{
    public partial class RequirementMapping
    {
        public int Id { get; set; }
    }
}
