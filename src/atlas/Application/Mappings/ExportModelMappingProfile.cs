using AutoMapper;

namespace Atlas.ModelLayer.For.ExportModels;

/// <summary>
/// The maps from the records to the export models that the templated exports fill.
/// The custom fields and the plan's related lists are filled by ExportDataService after the map.
/// </summary>
public class ExportModelMappingProfile : Profile
{
    public ExportModelMappingProfile()
    {
        CreateMap<Atlas.Models.assets, Atlas.ExportModels.AssetExportModel>()
            .ForMember(d => d.CustomFields, o => o.Ignore())
            .ForMember(d => d.SoftwareInventory, o => o.Ignore());
        // The assessment's control implementation is its Control (the templated export's assessment rows).
        CreateMap<atlas.Models.assessments, Atlas.ExportModels.AssessmentExportModel>()
            .ForMember(d => d.ControlImplementation, o => o.MapFrom(s => s.Control));
        CreateMap<atlas.Models.Cryptography, Atlas.ExportModels.CryptographyExportModel>();
        CreateMap<atlas.Models.ImplementingRoles, Atlas.ExportModels.ImplementingRoleExportModel>();
        CreateMap<atlas.Models.Interconnections, Atlas.ExportModels.InterconnectionExportModel>()
            .ForMember(d => d.CustomFields, o => o.Ignore());
        CreateMap<atlas.Models.LeveragedAuthorizations, Atlas.ExportModels.LeveragedAuthorizationsExportModel>();
        CreateMap<atlas.Models.MasterAssessments, Atlas.ExportModels.MasterAssessmentsExportModel>()
            .ForMember(d => d.CustomFields, o => o.Ignore());
        CreateMap<atlas.Models.Privacy, Atlas.ExportModels.PrivacyExportModel>();
        CreateMap<atlas.Models.References, Atlas.ExportModels.ReferenceExportModel>();
        CreateMap<atlas.Models.SoftwareInventory, Atlas.ExportModels.SoftwareInventoryExportModel>();
        CreateMap<atlas.Models.SystemRoles, Atlas.ExportModels.SystemRolesExportModel>();
        CreateMap<atlas.Models.controlImplementation, Atlas.ExportModels.ControlImplementationExportModel>();
        CreateMap<atlas.Models.controlImplementation, Atlas.ExportModels.ControlImplementationsExportModel>()
            .ForMember(d => d.ImplementingRoles, o => o.Ignore());
        CreateMap<atlas.Models.issues, Atlas.ExportModels.IssueExportModel>()
            .ForMember(d => d.CustomFields, o => o.Ignore());
        CreateMap<atlas.Models.portsProtocols, Atlas.ExportModels.PortsAndProtocolsExportModel>();
        CreateMap<atlas.Models.security_plans, Atlas.ExportModels.SecurityPlanExportModel>()
            .ForMember(d => d.Assets, o => o.Ignore())
            .ForMember(d => d.Classifications, o => o.Ignore())
            .ForMember(d => d.Cryptography, o => o.Ignore())
            .ForMember(d => d.CustomFields, o => o.Ignore())
            .ForMember(d => d.Interconnections, o => o.Ignore())
            .ForMember(d => d.Issues, o => o.Ignore())
            .ForMember(d => d.LeveragedAuthorizations, o => o.Ignore())
            .ForMember(d => d.MostRecentAssessment, o => o.Ignore())
            .ForMember(d => d.PortsAndProtocols, o => o.Ignore())
            .ForMember(d => d.Privacy, o => o.Ignore())
            .ForMember(d => d.References, o => o.Ignore())
            .ForMember(d => d.SystemRoles, o => o.Ignore());
    }
}
