using atlas.Models;
using atlas.settings;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
    /// <summary>
    /// The eMASS export data of a set of issues (IssuesController's emassComponentExport and
    /// emassSSPExport): the issue the controller loaded and the other issues of the set named by
    /// their Guids in its tenant, as the user may see them, in the issues' response model.
    /// </summary>
    public class Emailer
    {
        private readonly IRbacService _rbacService;
        private readonly IMapper _mapper;

        public Emailer(IRbacService rbacService, IMapper mapper)
        {
            _rbacService = rbacService;
            _mapper = mapper;
        }

        public Task<List<IssueResponseModel>> EmassComponentData(EmassComponentHandlerRequestObject request, CancellationToken cancellationToken)
        {
            return IssueSet(request.issue, request.guids, cancellationToken);
        }

        public Task<List<IssueResponseModel>> EmassSspData(EmassPOAMItemRequestObject request, CancellationToken cancellationToken)
        {
            return IssueSet(request.issue, request.guids, cancellationToken);
        }

        private async Task<List<IssueResponseModel>> IssueSet(issues issue, List<string> guids, CancellationToken cancellationToken)
        {
            var others = await _rbacService.FindByUser<issues>()
                .AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Include(x => x.Screener)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.ControlImplementations)
                .Where(x => x.TenantsId == issue.TenantsId && x.Id != issue.Id && guids.Contains(x.Guid))
                .ToListAsync(cancellationToken);

            return _mapper.Map<List<IssueResponseModel>>(new[] { issue }.Concat(others).ToList());
        }
    }
}
