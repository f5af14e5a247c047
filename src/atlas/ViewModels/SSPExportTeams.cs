/*
 * Wraps a Teams record for export so that each role flag carries a TeamRoleDefinition attribute: a
 * role type (Functional, Cyber or Raci), a text label, and whether the role counts as an assessor,
 * ISSM or AO role. Each flag is re-declared with new and forwards its getter and setter to the
 * matching base property. The value therefore lives in Teams and is the same whichever type a
 * caller reads it through. The constructor fills the object from an existing Teams instance,
 * copying identity, member, role, parent, audit and tenant fields, so the export copy keeps the
 * source record's identity and history.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    /// <summary>
    /// Inherits every Teams property and re-declares only the role flags below; Id, UUID, audit and
    /// tenant fields are inherited as they are, and the constructor assigns them.
    /// </summary>
    public class SSPExportTeams : Teams
    {
        /// <summary>
        /// Every role flag follows this pattern, and the attribute's second argument is its label.
        /// The label differs from the property name in places (bScheduler is labelled
        /// Scheduler/Project Controls), so renaming a property leaves its label unchanged, and
        /// editing a label needs no code rename.
        /// </summary>
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Executive", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bExecutive { get => base.bExecutive; set => base.bExecutive = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Oversight", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bOversight { get => base.bOversight; set => base.bOversight = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Communications", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bCommunications { get => base.bCommunications; set => base.bCommunications = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Engineer/Technical", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bEngineer { get => base.bEngineer; set => base.bEngineer = value; }

        /// <summary>
        /// Assessor/Auditor is the only functional role flagged isAssessorRole: true.
        /// </summary>
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Assessor/Auditor", isAssessorRole: true, isISSMRole: false, isAORole: false)]
        public new bool bAssessor { get => base.bAssessor; set => base.bAssessor = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Quality", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bQuality { get => base.bQuality; set => base.bQuality = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Safety", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bSafety { get => base.bSafety; set => base.bSafety = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Security", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bSecurity { get => base.bSecurity; set => base.bSecurity = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Analyst", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bAnalyst { get => base.bAnalyst; set => base.bAnalyst = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Scheduler/Project Controls", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bScheduler { get => base.bScheduler; set => base.bScheduler = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Administrative", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bAdministrative { get => base.bAdministrative; set => base.bAdministrative = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Project Manager", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bProjectManager { get => base.bProjectManager; set => base.bProjectManager = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Finance/Budget", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bFinance { get => base.bFinance; set => base.bFinance = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Human Resources (HR)", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bHumanResources { get => base.bHumanResources; set => base.bHumanResources = value; }

        /// <summary>
        /// Operations is the last of the fifteen functional flags; all of them except bAssessor
        /// carry false for all three role markers.
        /// </summary>
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Functional, "Operations", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bOperations { get => base.bOperations; set => base.bOperations = value; }

        //CYBER
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "Information System Security Officer (ISSO)", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bISSO { get => base.bISSO; set => base.bISSO = value; }

        /// <summary>
        /// ISSM is the only role here flagged isISSMRole: true.
        /// </summary>
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "Information System Security Manager (ISSM)", isAssessorRole: false, isISSMRole: true, isAORole: false)]
        public new bool bISSM { get => base.bISSM; set => base.bISSM = value; }

        /// <summary>
        /// AO is the only role here flagged isAORole: true.
        /// </summary>
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "Authorizing Official (AO)/Risk Accepter", isAssessorRole: false, isISSMRole: false, isAORole: true)]
        public new bool bAO { get => base.bAO; set => base.bAO = value; }

        /// <summary>
        /// CISO is a cyber role but carries false for all three markers, so code reading these
        /// attributes will not count it as an assessor, ISSM or AO role.
        /// </summary>
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "Chief Information Security Officer (CISO)", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bCISO { get => base.bCISO; set => base.bCISO = value; }

        /// <summary>
        /// SCA is the second role flagged isAssessorRole: true, alongside Assessor/Auditor.
        /// </summary>
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "Security Control Assessor (SCA)", isAssessorRole: true, isISSMRole: false, isAORole: false)]
        public new bool bSCA { get => base.bSCA; set => base.bSCA = value; }

        /// <summary>
        /// The label reads DevSecOps Engineer while the property is bDevOps, so code matching by
        /// label must use the attribute text, not the property name.
        /// </summary>
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "DevSecOps Engineer", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bDevOps { get => base.bDevOps; set => base.bDevOps = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "Programmer/Developer", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bProgrammer { get => base.bProgrammer; set => base.bProgrammer = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "System Owner", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bSystemOwner { get => base.bSystemOwner; set => base.bSystemOwner = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "Risk Analyst", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bRiskAnalyst { get => base.bRiskAnalyst; set => base.bRiskAnalyst = value; }

        /// <summary>
        /// Internal Auditor and the External Auditor flag below keep isAssessorRole false; auditor
        /// wording in a label does not make a role an assessor, only the attribute argument does.
        /// </summary>
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "Internal Auditor", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bInternalAudit { get => base.bInternalAudit; set => base.bInternalAudit = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "External Auditor", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bExternalAudit { get => base.bExternalAudit; set => base.bExternalAudit = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Cyber, "Information Owner", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bInformationOwner { get => base.bInformationOwner; set => base.bInformationOwner = value; }

        /// <summary>
        /// The four RACI flags use the Raci role type and all carry isAssessorRole, isISSMRole and isAORole set
        /// to false.
        /// </summary>
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Raci, "Responsible", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bResponsible { get => base.bResponsible; set => base.bResponsible = value; }

        /// <summary>
        /// The RACI flags are independent booleans like the rest: nothing here stops a member from
        /// being both Responsible and Accountable, or from holding RACI and functional flags at
        /// once.
        /// </summary>
        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Raci, "Accountable", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bAccountable { get => base.bAccountable; set => base.bAccountable = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Raci, "Consulted", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bConsulted { get => base.bConsulted; set => base.bConsulted = value; }

        [TeamRoleDefinition(TeamRoleDefinitionAttribute.EnumTeamRoleType.Raci, "Informed", isAssessorRole: false, isISSMRole: false, isAORole: false)]
        public new bool bInformed { get => base.bInformed; set => base.bInformed = value; }

        /// <summary>
        /// Copies the source record into the export wrapper field by field, transforming no value.
        /// team must not be null, since the first read of team.Id would throw a
        /// NullReferenceException. For example, a source with bISSM true and all other flags false
        /// yields a copy with only bISSM true, and reading bISSM's attribute on the copy gives
        /// isISSMRole true.
        /// </summary>
        public SSPExportTeams(Teams team)
        {
            //primary key
            this.Id = team.Id;

            //unique identifier
            this.UUID = team.UUID;

            //additional members
            this.Member = team.Member;
            // MemberId and MemberType are copied alongside Member, so the three describe the same
            // member as in the source.
            this.MemberId = team.MemberId;
            this.MemberType = team.MemberType;

            //team roles
            this.bExecutive = team.bExecutive;
            // Each role assignment goes through the re-declared setter, which writes the base
            // property, so the copied value is also what code working with Teams sees.
            this.bOversight = team.bOversight;
            this.bCommunications = team.bCommunications;
            this.bEngineer = team.bEngineer;
            this.bAssessor = team.bAssessor;
            this.bQuality = team.bQuality;
            this.bSafety = team.bSafety;
            this.bSecurity = team.bSecurity;
            this.bAnalyst = team.bAnalyst;
            this.bScheduler = team.bScheduler;
            this.bAdministrative = team.bAdministrative;
            this.bProjectManager = team.bProjectManager;
            this.bFinance = team.bFinance;
            this.bHumanResources = team.bHumanResources;
            this.bOperations = team.bOperations;

            //CYBER
            this.bISSO = team.bISSO;
            // ISSM, AO and SCA are copied like any other flag; their special markers live only in
            // the attributes, not in the stored values.
            this.bISSM = team.bISSM;
            this.bAO = team.bAO;
            this.bCISO = team.bCISO;
            this.bSCA = team.bSCA;
            this.bDevOps = team.bDevOps;
            this.bProgrammer = team.bProgrammer;
            this.bSystemOwner = team.bSystemOwner;
            this.bRiskAnalyst = team.bRiskAnalyst;
            this.bInternalAudit = team.bInternalAudit;
            this.bExternalAudit = team.bExternalAudit;
            this.bInformationOwner = team.bInformationOwner;

            //RACI
            this.bResponsible = team.bResponsible;
            this.bAccountable = team.bAccountable;
            this.bConsulted = team.bConsulted;
            this.bInformed = team.bInformed;

            //foreign key
            parentId = team.parentId;
            // parentModule is copied together with parentId, so the copy points at the same parent
            // record as the source.
            this.parentModule = team.parentModule;

            //audit
            this.CreatedBy = team.CreatedBy;
            // Audit fields are copied, not reset, so the export shows the source's creator and
            // timestamps rather than the time the copy was built.
            this.CreatedById = team.CreatedById;
            this.DateCreated = team.DateCreated;
            this.LastUpdatedBy = team.LastUpdatedBy;
            this.LastUpdatedById = team.LastUpdatedById;
            this.DateLastUpdated = team.DateLastUpdated;
            this.IsPublic = team.IsPublic;

            //multi-tenant
            this.Tenants = team.Tenants;
            // TenantsId is copied with Tenants, so the copy stays in the same tenant as the
            // source.
            this.TenantsId = team.TenantsId;
        }
    }
}
