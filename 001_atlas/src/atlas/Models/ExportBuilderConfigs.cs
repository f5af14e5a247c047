namespace atlas.Models
{
    public partial class ExportBuilderConfigs
    {
        public int Id { get; set; }
    }
}
