namespace atlas.Models
{
    public partial class Dashboards
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string OwnerId { get; set; }
        public bool Public { get; set; }
        public string Type { get; set; }
        public string LeftWidgets { get; set; }
        public string RightWidgets { get; set; }
        public int TenantsId { get; set; }
    }
}
