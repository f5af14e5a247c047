using atlas.Models;
namespace Atlas.ExportModels
{
    public class SecurityPlanExportModel : Atlas.ResponseModels.Interfaces.IExportResponseModel
    {
        public List<AssetExportModel> Assets { get; set; }
        public List<ClassificationExportModel> Classifications { get; set; }
        public List<ControlImplementationsExportModel> ControlImplementations { get; set; }
        public List<CryptographyExportModel> Cryptography { get; set; }
        public List<ExportBuilderCustomFieldModel> CustomFields { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public List<InterconnectionExportModel> Interconnections { get; set; }
        public List<IssueExportModel> Issues { get; set; }
        public List<LeveragedAuthorizationsExportModel> LeveragedAuthorizations { get; set; }
        public MasterAssessmentsExportModel? MostRecentAssessment { get; set; }
        public List<PortsAndProtocolsExportModel> PortsAndProtocols { get; set; }
        public List<PrivacyExportModel> Privacy { get; set; }
        public List<ReferenceExportModel> References { get; set; }
        public string SystemName { get; set; }
        public List<SystemRolesExportModel> SystemRoles { get; set; }
        public string Version { get; set; }
    }
}
