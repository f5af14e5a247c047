/*
 * Create and view shapes of a team membership: a member, by MemberId and MemberType, holding any
 * mix of boolean role flags in three groups (functional, cyber security and RACI) and linked to a
 * parent record by parentId and parentModule. The view model repeats every flag and adds the
 * member's display text and audit fields.
 */
namespace atlas.ViewModels
{
    /// <summary>
    /// Each flag is an independent bool that defaults to false, so a flag left unassigned leaves
    /// that role unset.
    /// </summary>
    public class TeamsCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        /// <summary>
        /// MemberId and MemberType are declared without ? here but as optional strings in
        /// TeamsViewModel.
        /// </summary>
        public string MemberId { get; set; }
        public string MemberType { get; set; }

        //functional role types
        public bool bExecutive { get; set; }
        public bool bOversight { get; set; }
        public bool bCommunications { get; set; }
        public bool bEngineer { get; set; }
        public bool bAssessor { get; set; }
        public bool bQuality { get; set; }
        public bool bSafety { get; set; }
        public bool bSecurity { get; set; }
        public bool bAnalyst { get; set; }
        public bool bScheduler { get; set; }
        public bool bAdministrative { get; set; }
        public bool bProjectManager { get; set; }
        public bool bFinance { get; set; }
        public bool bHumanResources { get; set; }
        public bool bOperations { get; set; }

        //cyber security role types
        public bool bISSO { get; set; }
        public bool bISSM { get; set; }
        public bool bAO { get; set; }
        public bool bCISO { get; set; }
        public bool bSCA { get; set; }
        public bool bDevOps { get; set; }
        public bool bProgrammer { get; set; }
        public bool bSystemOwner { get; set; }
        public bool bRiskAnalyst { get; set; }
        public bool bInternalAudit { get; set; }
        public bool bExternalAudit { get; set; }
        public bool bInformationOwner { get; set; }
        /// <summary>
        /// bAODR, bContingencyCoordinator and bContingencyDirector extend the cyber group beyond
        /// the twelve flags that SSPExportTeams attributes.
        /// </summary>
        public bool bAODR { get; set; }
        public bool bContingencyCoordinator { get; set; }
        public bool bContingencyDirector { get; set; }

        //RACI
        public bool bResponsible { get; set; }
        public bool bAccountable { get; set; }
        public bool bConsulted { get; set; }
        public bool bInformed { get; set; }
        /// <summary>
        /// parentId and parentModule together name the record the team belongs to; parentId is 0
        /// when unset.
        /// </summary>
        public int parentId { get; set; }
        public string? parentModule { get; set; }
        public bool IsPublic { get; set; }
    }

    /// <summary>
    /// Mirrors TeamsCreateModel flag for flag, so a flag added to one model must be added to the
    /// other for values to carry across.
    /// </summary>
    public class TeamsViewModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        /// <summary>
        /// Member is display text for MemberId.
        /// </summary>
        public string? Member { get; set; }
        public string? MemberId { get; set; }
        public string? MemberType { get; set; }

        //functional role types
        public bool bExecutive { get; set; }
        public bool bOversight { get; set; }
        public bool bCommunications { get; set; }
        public bool bEngineer { get; set; }
        public bool bAssessor { get; set; }
        public bool bQuality { get; set; }
        public bool bSafety { get; set; }
        public bool bSecurity { get; set; }
        public bool bAnalyst { get; set; }
        public bool bScheduler { get; set; }
        public bool bAdministrative { get; set; }
        public bool bProjectManager { get; set; }
        public bool bFinance { get; set; }
        public bool bHumanResources { get; set; }
        public bool bOperations { get; set; }

        //cyber security role types
        public bool bISSO { get; set; }
        public bool bISSM { get; set; }
        public bool bAO { get; set; }
        public bool bCISO { get; set; }
        public bool bSCA { get; set; }
        public bool bDevOps { get; set; }
        public bool bProgrammer { get; set; }
        public bool bSystemOwner { get; set; }
        public bool bRiskAnalyst { get; set; }
        public bool bInternalAudit { get; set; }
        public bool bExternalAudit { get; set; }
        public bool bInformationOwner { get; set; }
        public bool bAODR { get; set; }
        public bool bContingencyCoordinator { get; set; }
        public bool bContingencyDirector { get; set; }

        //RACI
        public bool bResponsible { get; set; }
        public bool bAccountable { get; set; }
        public bool bConsulted { get; set; }
        public bool bInformed { get; set; }
        public int parentId { get; set; }
        public string? parentModule { get; set; }
        /// <summary>
        /// Audit fields exist only here; the create model has none.
        /// </summary>
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
