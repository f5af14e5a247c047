namespace atlas.Models
{
    public partial class controlObjectives
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int SecurityControlId { get; set; }
    }
}
