namespace atlas.Models
{
    public partial class ExportGroups
    {
        public int Id { get; set; }
    }
}
