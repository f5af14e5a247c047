namespace atlas.Models
{
    public partial class ProjectControls
    {
        public int Id { get; set; }
        public int ProjectsId { get; set; }
        public int? ControlId { get; set; }
        public virtual security_controls Control { get; set; }
    }
}
