namespace Atlas.Application.Models
{
    public class OscalNamespacesCreateModel
    {
        public string Name { get; set; }
        public string NamespaceUri { get; set; }
    }
}
