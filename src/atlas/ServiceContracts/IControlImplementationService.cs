/*
 * Declares control-implementation queries by component and plan id, or by parent; ControlType is
 * nested in the concrete ControlImplementationService, hence the atlas.Services import.
 */
using atlas.Models;
using atlas.Services;

namespace Atlas.ServiceContracts
{
    public interface IControlImplementationService
    {
        Task<List<dynamic>> GetNormalizedCombinedControls(int componentId, int sspId);
        Task<List<ControlImplementationService.ControlType>> GetScListByPlan(int securityPlanId);
        Task<List<ControlImplementationService.ControlType>> GetScListByComponent(int componentId);
        Task<List<controlImplementation>> GetAllByParent(string username, int parentId, string parentModule);

    }
}
