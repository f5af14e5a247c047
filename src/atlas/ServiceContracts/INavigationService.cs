using System.Collections.Generic;
using System.Threading.Tasks;
using Atlas.Application.Models;

namespace Atlas.ServiceContracts;

/// <summary>
/// Builds the navigation tree for one record of a module.
/// </summary>
public interface INavigationService
{
    Task<object> BuildNavigationTree(int intID, string strModule);
    
    /// <summary>
    /// Retrieves the child module and submodule counts of a navigation record
    /// </summary>
    /// <param name="id">Record Id</param>
    /// <param name="moduleName">The module to query for the counts</param>
    Task<List<NavigationCount>> GetCounts(int id, string moduleName);
    /// <summary>
    /// Returns a page of child records for a submodule under one record.
    /// </summary>
    Task<List<NavigationChildren>> GetChildren(int id, string moduleName, string subModuleName, int pageSize, int pageIndex);
}
