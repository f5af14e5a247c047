/*
 * Runs a named GraphQL query scoped to a parent id, with optional string parameters, returning
 * dynamic rows.
 */
namespace Atlas.Exports.Contracts;


public interface IGraphQlQueryService
{
    Task<List<dynamic>> ExecuteGraphQlQueryAsync(string queryName, int parentId, Dictionary<string, string> queryParams = null);
}
