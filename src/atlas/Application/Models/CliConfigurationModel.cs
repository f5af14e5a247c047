namespace Atlas.Application.Models
{
    public class CliConfigurationModel
    {
        public string CliConfig { get; set; }
        public object Json { get; set; }
        public List<CliConfigurationEntryModel> SecretsList { get; set; }
    }
}
