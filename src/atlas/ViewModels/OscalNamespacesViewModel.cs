namespace atlas.ViewModels
{
    public class OscalNamespacesViewModel
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string UUID { get; set; }
        public string NamespaceUri { get; set; }
        public string Name { get; set; }
        public bool Archived { get; set; }
        public bool IsPublic { get; set; }
    }
}
