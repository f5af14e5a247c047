/*
 * Fetches every page of a named GraphQL query from the AtlasQL client and returns the items as one
 * list of objects. ExecuteGraphQlQueryAsync finds the operation property by name through
 * reflection, then finds that operation's ExecuteAsync method. It calls the method repeatedly with
 * the parent id, a page size and an offset, plus any extra values. Each awaited result is read by
 * reflection, and a branch chosen by query name casts the data to that query's result type,
 * appends its items and reads HasNextPage to decide whether to ask for the next page. The name
 * constants tie callers, the property lookup and those branches together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Exports.Contracts;
using AtlasQLNS;
using StrawberryShake;

namespace Atlas.Exports.Services
{
    public class GraphQlQueryService : IGraphQlQueryService
    {
        /// <summary>
        /// These names must match a property on AtlasQL ignoring case, so the lookup finds it, and
        /// must match exactly, so a result branch below handles it.
        /// </summary>
        public const string QueryGetComponents = "GetComponents";
        public const string QueryGetControlImplementations = "GetControlImplementations";
        public const string QueryGetSecurityPlanInfo = "GetSecurityPlanInfo";
        public const string QueryGetAssets = "GetAssets";
        public const string QueryGetStakeHolders = "GetStakeHolders";
        public const string QueryGetPorts = "GetPorts";
        public const string QueryGetInterConnects = "GetInterConnects";
        /// <summary>
        /// Client whose public properties are the query operations looked up by name.
        /// </summary>
        protected readonly AtlasQL AtlasQl;

        public GraphQlQueryService(AtlasQL atlasQl)
        {
            AtlasQl = atlasQl;
        }

        public async Task<List<object>?> ExecuteGraphQlQueryAsync(string queryName, int parentId, Dictionary<string, string>? queryParams = null)
        {
            List<Object>? data = null;
            // A null name becomes empty because GetProperty throws on a null name; no property
            // then matches and the method returns null.
            var name = queryName ?? string.Empty;
            var propInfo = AtlasQl.GetType().GetProperty(name,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

            if (propInfo != null)
            {
                var operationInstance = propInfo.GetValue(AtlasQl);
                const string methodName = "ExecuteAsync";
                // The operation must expose a public ExecuteAsync; if it has none, the method
                // returns null without running anything.
                var method = operationInstance?.GetType().GetMethod(
                    methodName,
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (method != null)
                {
                    var skip = 0;
                    // Pages of 50 are requested by offset: 120 rows take three calls with skip 0,
                    // 50 and 100, and the last call reports no next page.
                    var take = 50;
                    var hasMoreData = true;
                    var dataItems = new List<Object>();
                    while (hasMoreData)
                    {
                        // Reset before each call so that any path that fails to read a page info
                        // ends the loop.
                        hasMoreData = false;
                        // Arguments are positional and must match ExecuteAsync's parameter order:
                        // parent id, page size, offset, then the extra values, then the token.
                        var parameters = new List<object?> { parentId, take, skip };
                        if (queryParams != null && queryParams.Count > 0)
                        {
                            // Only the dictionary values are passed, in its enumeration order; the
                            // keys are ignored.
                            parameters.AddRange(queryParams.Values);
                        }
                        parameters.Add(CancellationToken.None);
                        // Invoke returns the task as object, so it is cast to the non-generic Task
                        // and its Result is read by reflection after awaiting.
                        var task = (Task?) method.Invoke(operationInstance, parameters.ToArray());
                        if (task != null)
                        {
                            await task.ConfigureAwait(false);
                            var result = (IOperationResult?) task.GetType().GetProperty(nameof(Task<object>.Result))?.GetValue(task);
                            // hasMoreData is already false here, so continue ends the loop without
                            // advancing the offset.
                            if (result == null) continue;

                            // Branches compare the name exactly, so a name that matched the
                            // property only by ignoring case runs one request and adds nothing.
                            if (queryName == QueryGetControlImplementations)
                            {
                                if (result.Data is IGetControlImplementationsResult {GetControlImplementations: not null} controlImplementationsData)
                                {
                                    var items = controlImplementationsData.GetControlImplementations.Items;
                                    if (items != null) dataItems.AddRange(items);
                                    var pageInfo = controlImplementationsData.GetControlImplementations.PageInfo;
                                    if (pageInfo != null)
                                        hasMoreData = pageInfo.HasNextPage;
                                }
                            }
                            else if (queryName == QueryGetComponents)
                            {
                                if (result.Data is IGetComponentsResult {GetComponents: not null} componentsData)
                                {
                                    var items = componentsData.GetComponents.Items;
                                    dataItems.AddRange(items);
                                    var pageInfo = componentsData.GetComponents.PageInfo;
                                    if (pageInfo != null)
                                        hasMoreData = pageInfo.HasNextPage;
                                }
                            }
                            else if (queryName == QueryGetAssets)
                            {
                                if (result.Data != null)
                                {
                                    // Unlike the other branches, this one casts directly and
                                    // collects each item's nested Asset rather than the item
                                    // itself; a null item gives a null entry.
                                    var assetsData = (IGetAssetsResult) result.Data;
                                    var items = assetsData?.GetAssets?.Items;
                                    var assets = items?.Select(item => item?.Asset).ToList();
                                    if (assets != null) dataItems.AddRange(assets!);
                                    var pageInfo = assetsData?.GetAssets?.PageInfo;
                                    if (pageInfo != null)
                                        hasMoreData = pageInfo.HasNextPage;
                                }
                            }
                            else if (queryName == QueryGetStakeHolders)
                            {
                                if (result.Data is IGetStakeHoldersResult {GetStakeHolders: not null} stakeHoldersData)
                                {
                                    var items = stakeHoldersData.GetStakeHolders.Items;
                                    dataItems.AddRange(items);
                                    var pageInfo = stakeHoldersData.GetStakeHolders.PageInfo;
                                    if (pageInfo != null)
                                        hasMoreData = pageInfo.HasNextPage;
                                }
                            }
                            else if (queryName == QueryGetSecurityPlanInfo)
                            {
                                if (result.Data is IGetSecurityPlanInfoResult {GetSecurityPlanInfo: not null} securityPlanData)
                                {
                                    var items = securityPlanData.GetSecurityPlanInfo.Items;
                                    dataItems.AddRange(items);
                                    var pageInfo = securityPlanData.GetSecurityPlanInfo.PageInfo;
                                    if (pageInfo != null)
                                        hasMoreData = pageInfo.HasNextPage;
                                }
                            }
                            else if (queryName == QueryGetPorts)
                            {
                                if (result.Data is IGetPortsResult {GetPorts: not null} portsData)
                                {
                                    var items = portsData.GetPorts.Items;
                                    dataItems.AddRange(items);
                                    var pageInfo = portsData.GetPorts.PageInfo;
                                    if (pageInfo != null)
                                        hasMoreData = pageInfo.HasNextPage;
                                }
                            }
                            else if (queryName == QueryGetInterConnects)
                            {
                                if (result.Data is IGetInterConnectsResult {GetInterConnects: not null} interConnectsData)
                                {
                                    var items = interConnectsData.GetInterConnects.Items;
                                    dataItems.AddRange(items);
                                    var pageInfo = interConnectsData.GetInterConnects.PageInfo;
                                    if (pageInfo != null)
                                        hasMoreData = pageInfo.HasNextPage;
                                }
                            }
                            //else do nothing
                        }
                        else
                        {
                            // A call that returns no task stops paging with what has been gathered
                            // so far.
                            hasMoreData = false;
                        }

                        if (hasMoreData)
                        {
                            skip += take;
                        }
                    }

                    // data stays null unless the operation and its method were found; otherwise it
                    // is the possibly empty list of every page's items.
                    data = dataItems;
                }
            }

            return data;
        }
    }
}
