namespace atlas.Models
{
    public partial class ControlImplReassignmentLog
    {
        public int Id { get; set; }
    }
}
