/*
 * Holds one dashboard widget record for a user and an optional tenant, with one int field per
 * module named after its m prefix.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class DashboardWidgetViewModel
    {
        [Key]
        public int Id { get; set; }
        public string? User { get; set; }
        public string? UserId { get; set; }
        /// <summary>
        /// TenantsId is nullable, so a record need not belong to a tenant.
        /// </summary>
        public int? TenantsId { get; set; }
        /// <summary>
        /// Each module field is a plain int and reads 0 when not set.
        /// </summary>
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
    }
}
