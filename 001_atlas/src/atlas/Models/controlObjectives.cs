namespace atlas.Models
{
    public partial class controlObjectives
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int SecurityControlId { get; set; }
        public int Count { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int ParentObjectiveId { get; set; }
    }
}
