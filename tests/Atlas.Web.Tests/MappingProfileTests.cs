using Atlas.Mappings;
using Atlas.ModelLayer.For.ExportModels;
using Atlas.ModelLayer.Mappings;
using AutoMapper;
using Xunit;

namespace Atlas.Web.Tests;

public class MappingProfileTests
{
    // The profiles as AtlasBuilder registers them: every map the services call must be
    // complete, or IMapper throws at the first request that uses it.
    [Fact]
    public void ProfilesAsRegisteredAreValid()
    {
        var configuration = new MapperConfiguration(cfg =>
        {
            cfg.AddProfile<MappingProfile>();
            cfg.AddProfile<ReportBuilderMappingProfile>();
            cfg.AddProfile<ExportModelMappingProfile>();
        });

        configuration.AssertConfigurationIsValid();
    }
}
