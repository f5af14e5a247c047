using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class dashboardWidgets : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public string UserId { get; set; }
        public int mAssessments { get; set; }
        public int mAssets { get; set; }
        public int mCases { get; set; }
        public int mCausalAnalysis { get; set; }
        public int mChanges { get; set; }
        public int mComponents { get; set; }
        public int mDataCalls { get; set; }
        public int mExceptions { get; set; }
        public int mIncidents { get; set; }
        public int mInterconnections { get; set; }
        public int mIssues { get; set; }
        public int mPolicies { get; set; }
        public int mProjects { get; set; }
        public int mRequirements { get; set; }
        public int mRisks { get; set; }
        public int mSecurityPlans { get; set; }
        public int mSupplyChain { get; set; }
        public int mTasks { get; set; }
        public int mThreats { get; set; }
        public virtual atlasUser User { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
