namespace atlas.ViewModels
{
    public class PolicyParametersViewModel
    {
        public int Id { get; set; }
        public int? PolicyId { get; set; }
        public string UUID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string Default { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
