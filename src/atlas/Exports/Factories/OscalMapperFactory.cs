/*
 * Builds one set of OSCAL mapper objects for each factory instance and hands them out by OSCAL
 * version and document type. The constructor stores the database context, object mapper, domain
 * services and current request context, then fills a lookup table so each mapper gets its
 * dependencies once. Create looks up the version and type pair and casts the stored object to the
 * type the caller asks for.
 */
using AutoMapper;
using Atlas.Exports.Strategies;
using Atlas.Application.Interfaces;
using Atlas.Application.Services;
using Atlas.Application.Entities;
using atlas.Models;

namespace Atlas.Exports.Factories
{
    public class OscalMapperFactory
    {

        protected ATLASDbContext _dbContext;
        protected ISecurityPlanService _securityPlanService;
        protected ICatalogService _catalogService;
        protected ISecurityProfileService _securityProfileService;
        protected IControlExternalMappingService _controlExternalMappingService;
        protected IDataCenterService _dataCenterService;
        protected IControlObjectiveService _controlObjectiveService;
        protected IMapper _dbMapper;
        protected RequestContext _requestContext;

        /// <summary>
        /// Values are held as object so mappers of different types fit in one table; Create casts
        /// them back to the requested type.
        /// </summary>
        protected Dictionary<(string Version, string Type), object> _mappers;

        public OscalMapperFactory(ATLASDbContext dbContext,
           IMapper dbMapper,
           ISecurityPlanService securityPlanService,
            ICatalogService catalogService,
            ISecurityProfileService securityProfileService,
            IDataCenterService dataCenterService,
            IControlObjectiveService controlObjectiveService,
            IControlExternalMappingService controlExternalMappingService,
            RequestContextAccessor requestContextAccessor)
        {
            _dbContext = dbContext;
            _dbMapper = dbMapper;
            _securityPlanService = securityPlanService;
            _catalogService = catalogService;
            _securityProfileService = securityProfileService;
            _dataCenterService = dataCenterService;
            _controlObjectiveService = controlObjectiveService;
            _controlExternalMappingService = controlExternalMappingService;
            // The request context is read once here, so the SSP mappers get the user name and base
            // URL of the request that created this factory.
            _requestContext = requestContextAccessor.RequestContext;

            init();
        }

        protected void init()
        {
            // Versions 1.1.1 and 1.1.2 use the same mapper classes. Only 1.1.2 has PROFILE and
            // CATALOG entries, so asking for those with "1.1.1" throws in Create.
            _mappers = new Dictionary<(string Version, string Type), object>
            {
                { ("1.1.1", "SSP"), new MapperSspOscal111( _requestContext.UserName, _requestContext.BaseUrl, _dbContext,_dbMapper,_securityPlanService, _dataCenterService, _controlObjectiveService) },
                { ("1.1.1", "SAP"),new MapperSapOscal111( _securityPlanService) },
                { ("1.1.1", "SAR"), new MapperSarOscal111( _securityPlanService) },
                { ("1.1.1", "POAM"), new MapperPoamOscal111( _securityPlanService) },

                { ("1.1.2", "SSP"), new MapperSspOscal111( _requestContext.UserName,_requestContext.BaseUrl,_dbContext,_dbMapper,_securityPlanService, _dataCenterService, _controlObjectiveService) },
                { ("1.1.2", "SAP"), new MapperSapOscal111( _securityPlanService) },
                { ("1.1.2", "SAR"), new MapperSarOscal111( _securityPlanService) },
                { ("1.1.2", "POAM"), new MapperPoamOscal111(_securityPlanService) },
                { ("1.1.2", "PROFILE"), new MapperPrfOscal111(_securityProfileService, _dbMapper) },
                { ("1.1.2","CATALOG"), new MapperCatOscal111(_catalogService,_dbMapper, _controlExternalMappingService)}
            };
        }

        public T Create<T>(string oscalVersion, string type)
        {
            // Keys must match exactly and case-sensitively: ("1.1.2", "ssp") finds nothing and
            // throws, unlike the lowercased format check in ExportStrategyFactory.
            if (!_mappers.TryGetValue((oscalVersion, type), out var mapper))
                throw new ArgumentException("Invalid OSCAL version or type: " + oscalVersion + ", " + type);

            // Every call with the same key returns the same mapper instance; if that instance is
            // not a T, the call throws instead of returning null.
            if (mapper is T typedMapper)
                return typedMapper;

            throw new ArgumentException($"The mapper for version {oscalVersion} and type {type} does not implement the requested interface.");
        }
    }
}
