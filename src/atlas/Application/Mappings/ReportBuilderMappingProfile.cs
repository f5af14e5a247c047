using AutoMapper;

namespace Atlas.ModelLayer.Mappings;

/// <summary>
/// The report builder's own maps. It reads its report models off the records by reflection (each report model's MapFrom), so it has no record-to-model map here.
/// </summary>
public class ReportBuilderMappingProfile : Profile
{
    public ReportBuilderMappingProfile()
    {
    }
}
