namespace Atlas.ResponseModels
{
    public class ProjectCreateModel
    {
        public int ActualCosts { get; set; }
        public DateTime? ActualFinish { get; set; }
        public string AuditFinding { get; set; }
        public string Benefits { get; set; }
        public int Budget { get; set; }
        public string CostSavings { get; set; }
        public string Description { get; set; }
        public DateTime? EndDate { get; set; }
        public int? FacilityId { get; set; }
        public int Id { get; set; }
        public string LegislativeMandate { get; set; }
        public string NewRequirement { get; set; }
        public int? OrgId { get; set; }
        public string OtherID { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int PercentComplete { get; set; }
        public string Phase { get; set; }
        public string ProjectManagerId { get; set; }
        public string Revenue { get; set; }
        public string RiskReduction { get; set; }
        public DateTime? StartDate { get; set; }
        public string StrategicPlan { get; set; }
        public string Title { get; set; }
    }
}
