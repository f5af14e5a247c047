/*
 * Holds one tenant's settings as a flat set of properties. These cover banner and display text,
 * on/off flags for modules and features, directory and single sign-on settings, email and external
 * service settings, password and session limits, cost figures and audit fields. The class has no
 * behaviour, so its defaults come only from C#: each bool starts false, each int 0 and each string
 * null. [Key] marks Id for DataAnnotations-aware mappers, and the HotChocolate attribute keeps the
 * logo out of the GraphQL schema.
 */
using System.ComponentModel.DataAnnotations;
using HotChocolate;

namespace atlas.ViewModels
{
    public class TenantViewModel
    {
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public string LoginBanner { get; set; }
        public string ClassificationLevel { get; set; }
        public string BannerColor { get; set; }
         /// <summary>
         /// HotChocolate leaves WhiteLabelLogo out of the GraphQL type it builds from this class,
         /// so the logo bytes can be neither queried nor set through GraphQL, while other code
         /// using the class still sees the property.
         /// </summary>
         [GraphQLIgnore]
        public byte[] WhiteLabelLogo { get; set; }
        public string FooterStyle { get; set; }
        public string EmailTemplate { get; set; }
        /// <summary>
        /// The flags with an m prefix run from here to mThreatModels, with mRequests further down;
        /// each defaults to false, so a freshly built instance has all of them off.
        /// </summary>
        public bool mAssessments { get; set; }
        public bool mAssessmentPlans { get; set; }
        public bool mAssets { get; set; }
        public bool mCapabilities { get; set; }
        public bool mCases { get; set; }
        public bool mCatalogues { get; set; }
        public bool mCategorization { get; set; }
        public bool mChanges { get; set; }
        public bool mComponents { get; set; }
        public bool mCausalAnalysis { get; set; }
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
        /// <summary>
        /// The flags with an f prefix, together with feMASS and the later fFinancialRisk through
        /// fEvidenceLockerApproval, also default to false.
        /// </summary>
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
        public string iSlackChannel { get; set; }
        public string iSlackAPIKey { get; set; }
        public string iTeamsURL { get; set; }
        /// <summary>
        /// The permitted extensions are held as one string, and no list format is defined here;
        /// fiMaxNumberFiles reads 0 until set.
        /// </summary>
        public string fiPermittedFileExtensions { get; set; }
        public int fiMaxNumberFiles { get; set; }
        /// <summary>
        /// ldapEnable and ldapSyncEnable are separate flags, so either can be on without the other;
        /// ldapPort reads 0 until set.
        /// </summary>
        public bool ldapEnable { get; set; }
        public string ldapServer { get; set; }
        public int ldapPort { get; set; }
        public bool ldapSSL { get; set; }
        public string ldapUsername { get; set; }
        public string ldapPassword { get; set; }
        public string ldapSearchBase { get; set; }
        public string ldapSearchProperty { get; set; }
        public string ldapFilter { get; set; }
        public string ldapDistinguishedName { get; set; }
        public bool ldapSyncEnable { get; set; }
        public string ldapSyncSchedule { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so before any sync is stored it reads DateTime.MinValue rather
        /// than null, unlike DateCreated and DateLastUpdated below.
        /// </summary>
        public DateTime ldapLastSync { get; set; }
        public string ldapFirstNameAttribute { get; set; }
        public string ldapLastNameAttribute { get; set; }
        public string ldapEmailAttribute { get; set; }
        public string ldapJobTitleAttribute { get; set; }
        public string ldapWorkPhoneAttribute { get; set; }
        public string ldapMobilePhoneAttribute { get; set; }
        /// <summary>
        /// bADSSO and bSamlSSO are independent flags, so nothing in this type stops both from being
        /// true; all SAML settings sit in the single samlConfig string.
        /// </summary>
        public bool bADSSO { get; set; }
        public string adClientId { get; set; }
        public string adAuthority { get; set; }
        public string adRedirectUri { get; set; }
        public bool bSamlSSO { get; set; }
        public string samlConfig { get; set; }
        public bool bMitreInspec { get; set; }
        public bool bEmail { get; set; }
        public string ReplyEmail { get; set; }
        public bool enableSSL { get; set; }
        public string EmailAddress { get; set; }
        public string EmailPassword { get; set; }
        public string AdminEmail { get; set; }
        /// <summary>
        /// EmailPort reads 0 until set, and EmailAuthenticationMethod is a free string rather than
        /// an enum, so this type does not fix its accepted values.
        /// </summary>
        public int EmailPort { get; set; }
        public string SmtpServer { get; set; }
        public string EmailAuthenticationMethod { get; set; }
        public string EmailOAuthAuthority { get; set; }
        public string EmailOAuthAppId { get; set; }
        public string EmailOAuthSecret { get; set; }
        public bool bSlack { get; set; }
        public bool bTeams { get; set; }
        public bool bNamespace { get; set; }
        public bool bTenable { get; set; }
        public string TenableUrl { get; set; }
        public int TenableQueryId { get; set; }
        public string TenableAccessKey { get; set; }
        public string TenableSecretKey { get; set; }
        public bool bVolpe { get; set; }
        public string VolpeUrl { get; set; }
        public string VolpeUsername { get; set; }
        public string VolpePassword { get; set; }
        public string ucfApiKey { get; set; }
        public string CliConfig { get; set; }
        public bool IsRegMLEnabled { get; set; } //enables ML feature
        public bool IsRegMLExplainerEnabled { get; set; } //enables AI insights feature
        public bool IsRegMLAuthorEnabled { get; set; } //enables AI insights for authorship and review features
        /// <summary>
        /// These limits are plain ints with no unit given here, and each reads 0 until set.
        /// </summary>
        public int PasswordLength { get; set; }
        public int SessionLength { get; set; }
        public int RotationFrequency { get; set; }
        public bool ForceMultiFactor { get; set; }
        public bool DisablePasswordDistribution { get; set; }
        public int MaxPasswordRetry { get; set; }
        public int LockoutDuration { get; set; }
        public bool IsEventPublishingEnabled { get; set; }
        public string QueueName { get; set; }
        public string MfaPrefix { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        /// <summary>
        /// One free-form string; its layout is not defined in this class.
        /// </summary>
        public string ModuleData { get; set; }
        public bool mRequests { get; set; }
        public bool feMASS { get; set; }
        public bool fFinancialRisk { get; set; }
        public bool fTimeTravel { get; set; }
        public bool fItilChanges { get; set; }
        public bool fEvidenceLockerApproval { get; set; }
        /// <summary>
        /// CurrencyCode is a string, while BlendedLaborRate and TokenCost are ints, so the cost
        /// figures hold whole numbers only.
        /// </summary>
        public string CurrencyCode { get; set; }
        public int BlendedLaborRate { get; set; }
        public int TokenCost { get; set; }
        /// <summary>
        /// Like the limits above, these are ints that read 0 until set.
        /// </summary>
        public int InactivityTimeout { get; set; }
        public int RefreshTokenDuration { get; set; }
        public int ConcurrentSessionLimit { get; set; }
        public int InactiveAccounts { get; set; }
        public bool bSyslog { get; set; }
    }
}
