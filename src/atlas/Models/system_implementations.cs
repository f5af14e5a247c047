namespace atlas.Models
{
    public partial class system_implementations
    {
        public int Id { get; set; }
        public string ControlUid { get; set; }
        public int SspId { get; set; }
        public virtual system_security_plans Ssp { get; set; }
        public string AssignedUserId { get; set; }
        public virtual atlasUser AssignedUser { get; set; }
        public bool? IncorporateInSite { get; set; }
        public string Status { get; set; }
        public string StatusBoardStatus { get; set; }
    }
}
