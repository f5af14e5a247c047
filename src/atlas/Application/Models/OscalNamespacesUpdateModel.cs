namespace Atlas.Application.Models
{
    public class OscalNamespacesUpdateModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string NamespaceUri { get; set; }
    }
}
