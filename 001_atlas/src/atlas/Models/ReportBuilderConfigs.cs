namespace atlas.Models
{
    public partial class ReportBuilderConfigs
    {
        public int Id { get; set; }
    }
}
