namespace Atlas.Application.Models
{
    /// <summary>
    /// The command-line configuration keys a tenant must set (Required) and must not set
    /// (Forbidden), as Launcher/Seed/yamlSecrets.json lists them.
    /// </summary>
    public class SecretsData
    {
        public List<SecretKey> Required { get; set; } = new();
        public List<SecretKey> Forbidden { get; set; } = new();

        public class SecretKey
        {
            public string Key { get; set; }
            public string Description { get; set; }
        }
    }
}
