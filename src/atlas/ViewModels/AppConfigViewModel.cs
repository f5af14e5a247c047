/*
 * Carries one application-wide configuration record as plain settable properties: text settings
 * such as Name, LoginBanner and Domain, many boolean switches, a few integer limits and several
 * string attribute names. It has no logic, so any checks on these values happen wherever the
 * object is filled or read. Its only attributes are the data-annotations key on Id and a
 * HotChocolate attribute that keeps the logo bytes out of any GraphQL type built from this class.
 */
using HotChocolate;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class AppConfigViewModel
    {
        /// <summary>
        /// [Key] marks Id as the primary key when the class is used in an Entity Framework model or
        /// by other tools that read data annotations.
        /// </summary>
        [Key]
        public int Id { get; set; }

        public string? Name { get; set; }

        public string? LoginBanner { get; set; }

        public string? ClassificationLevel { get; set; }

        public string? BannerColor { get; set; }

        /// <summary>
        /// [GraphQLIgnore] makes HotChocolate skip this byte array when it infers the GraphQL type,
        /// so the logo has no field there and must be read or set through other code.
        /// </summary>
        [GraphQLIgnore]
        public byte[]? WhiteLabelLogo { get; set; }

        public string? FooterStyle { get; set; }

        public string? EmailTemplate { get; set; }

        public string? Domain { get; set; }

        public string? ReplyEmail { get; set; }

        /// <summary>
        /// The m-prefixed booleans, like every bool property here, start as false when a request or
        /// record leaves them out.
        /// </summary>
        public bool mAssessments { get; set; }

        public bool mAssessmentPlans { get; set; }

        public bool mAssets { get; set; }

        public bool mCapabilities { get; set; }

        public bool mCases { get; set; }

        public bool mCatalogues { get; set; }

        public bool mCategorization { get; set; }

        public bool mChanges { get; set; }

        public bool mCausalAnalysis { get; set; }

        public bool mComponents { get; set; }

        public bool mDataCalls { get; set; }

        public bool mExceptions { get; set; }

        public bool mEvidence { get; set; }

        public bool mIncidents { get; set; }

        public bool mInterconnections { get; set; }

        public bool mIssues { get; set; }

        public bool mPolicies { get; set; }

        public bool mPrograms { get; set; }

        public bool mProjects { get; set; }

        public bool mQuestionnaires { get; set; }

        public bool mRequirements { get; set; }

        public bool mRisks { get; set; }

        public bool mSecurityPlans { get; set; }

        public bool mSupplyChain { get; set; }

        public bool mTasks { get; set; }

        public bool mThreats { get; set; }

        public bool mThreatModels { get; set; }

        public bool fIssueScreening { get; set; }

        public bool fAssessmentApproval { get; set; }

        public bool fTaskApproval { get; set; }

        public bool fDateExtender { get; set; }

        public bool fStatusBoard { get; set; }

        public bool fNewsFeed { get; set; }

        public bool fMyActivity { get; set; }

        public bool fCalendar { get; set; }

        public bool fCMMC { get; set; }

        public bool fAirflowAutomation { get; set; }

        public bool fWayfinder { get; set; }

        /// <summary>
        /// Kept as one string, so its format and separators are up to the code that parses it;
        /// fiMaxNumberFiles beside it is an int that reads 0 when unset.
        /// </summary>
        public string? fiPermittedFileExtensions { get; set; }

        public int fiMaxNumberFiles { get; set; }

        public bool bEmail { get; set; }

        public bool ldapEnable { get; set; }

        public bool bSlack { get; set; }

        public bool bTeams { get; set; }

        public bool bNamespace { get; set; }

        public string? ldapFirstNameAttribute { get; set; }

        public string? ldapLastNameAttribute { get; set; }

        public string? ldapEmailAttribute { get; set; }

        public string? ldapJobTitleAttribute { get; set; }

        public string? ldapWorkPhoneAttribute { get; set; }

        public string? ldapMobilePhoneAttribute { get; set; }

        public bool bTenable { get; set; }

        public int TenableQueryId { get; set; }

        public bool IsRegMLEnabled { get; set; }

        public bool IsRegMLExplainerEnabled { get; set; }

        /// <summary>
        /// PasswordLength through LockoutDuration are ints and bools with no defaults of their own,
        /// so an unset value reads as 0 or false rather than as missing.
        /// </summary>
        public int PasswordLength { get; set; }

        public int SessionLength { get; set; }

        public int RotationFrequency { get; set; }

        public bool ForceMultiFactor { get; set; }

        public bool DisablePasswordDistribution { get; set; }

        public int MaxPasswordRetry { get; set; }

        public string? MfaPrefix { get; set; }

        public string? ModuleData { get; set; }

        public int LockoutDuration { get; set; }
    }
}
