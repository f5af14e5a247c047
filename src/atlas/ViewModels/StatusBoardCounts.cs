namespace atlas.ViewModels
{
    /// <summary>
    /// The counts behind a status board row: controls by implementation status, assessments by
    /// result, issues and risks by status, pending items, and the weighted score.
    /// </summary>
    public class StatusBoardCounts
    {
        public int ControlCount { get; set; }
        public int TotalControls { get; set; }
        public int ControlImplemented { get; set; }
        public int ControlInherited { get; set; }
        public int ControlNA { get; set; }
        public int ControlNot { get; set; }
        public int ControlPartial { get; set; }
        public int ControlPlanned { get; set; }
        public int ControlRemediated { get; set; }
        public int ControlRiskAccepted { get; set; }
        public int ControlUnknown { get; set; }
        public decimal ControlPercent { get; set; }
        public int AssessmentPass { get; set; }
        public int AssessmentFail { get; set; }
        public int AssessmentPartial { get; set; }
        public int AssessmentNA { get; set; }
        public decimal AssessmentPercent { get; set; }
        public int TotalIssues { get; set; }
        public int IssueOpen { get; set; }
        public int IssueClosed { get; set; }
        public int IssueCancelled { get; set; }
        public int IssueDelayed { get; set; }
        public int IssueDraft { get; set; }
        public int IssueException { get; set; }
        public int IssueOther { get; set; }
        public int IssuePending { get; set; }
        public int IssueSupplyChain { get; set; }
        public int IssueVendorDependency { get; set; }
        public int TotalRisks { get; set; }
        public int RiskOpen { get; set; }
        public int RiskClosed { get; set; }
        public int RiskCancelled { get; set; }
        public int RiskDraft { get; set; }
        public int PendingApproval { get; set; }
        public int PendingScreening { get; set; }
        public int PendingVerification { get; set; }
        public decimal TotalScore { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal FinalScore { get; set; }
    }
}
