/*
 * Serves control-implementation endpoints for security plans: batch saving, grouped counts and
 * chart data, a Word report build, assessor blob uploads, reassignment logs, bulk updates sent
 * through MediatR, and documentation deletes. Most reads filter control implementations by
 * ParentId and a ParentModule of "securityplans", then join ControlMapping on ControlID =
 * MappingId to narrow them to one catalogue. DocReport collects plan records and posted JSON blobs
 * into an ExpandoObject and hands it to mergeDoc, which fills a .docx template into a memory
 * stream and also copies it to disk. Tenant, user, name and email values come from _requestContext
 * rather than from the request body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Entities;
using Atlas.ResponseModels;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.FeatureManagement;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using OneOf;
using Atlas.Utilities;
using System.Linq.Dynamic.Core;
using Atlas.Providers;
using System.Text.Json;
using System.Dynamic;
using System.Security.Policy;
using atlas.Services;
using System.Linq.Expressions;
using Atlas.Services;
using MediatR;
using Atlas.Application.Models;
using System.Linq.Dynamic.Core.CustomTypeProviders;
using Microsoft.Data.SqlClient;

namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        /// <summary>
        /// Saves a batch of control implementations after stamping each one with the caller's
        /// tenant, the current UTC time and the caller's user id, and returns the same stamped
        /// objects.
        /// </summary>
        [HttpPost("AddOrUpdate")]
        public async Task<IActionResult> AddOrUpdate(atlas.Models.controlImplementation[] d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var intArr = new List<controlImplementation>();

            foreach (atlas.Models.controlImplementation ci in d)
            {
                // The tenant is always overwritten from the request context, so any TenantsId sent
                // by the client is discarded.
                ci.TenantsId = _requestContext.TenantId;
                ci.DateLastUpdated = DateTime.UtcNow;
                ci.LastUpdatedById = _requestContext.UserId;

                // Only a null or empty UUID gets a fresh GUID, so a record that already has one
                // keeps its identity across updates; a whitespace-only UUID is kept as is.
                if (string.IsNullOrEmpty(ci.UUID))
                {
                    ci.UUID = Guid.NewGuid().ToString();
                }

                intArr.Add(ci);
            }

            // FromT1 selects the collection case of the OneOf, so the repository receives the
            // whole batch in one call instead of one item at a time.
            await _dataRepository.AddOrUpdate(OneOf<controlImplementation, IEnumerable<controlImplementation>>.FromT1(intArr));

            // The response carries the generated UUIDs, which is how a client learns the identity
            // of newly created records.
            return Ok(intArr);
        }

        /// <summary>
        /// Served at GetGroup and told apart from the batch AddOrUpdate by its parameters; it
        /// counts a plan's implementations in one catalogue grouped by Status or ControlOwnerId.
        /// </summary>
        [HttpPost("GetGroup/{intId}/{intCatId}/{strGroupBy}")]
        public async Task<IActionResult> AddOrUpdate(int intId, int intCatId, string strGroupBy)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The mapping query is not run here; it is used as the inner source of the SelectMany
            // below, so the whole chain is sent to the database as one query.
            var controlMappingQuery = _dataRepository
                .Read<ControlMapping>();

            var query = _dataRepository
                .Read<controlImplementation>()
                .Include(t => t.ControlOwner) // Eager load ControlOwner for the parent controls
                .Where(ci => ci.ParentId.Equals(intId)
                    && ci.ParentModule.Equals("securityplans"));

            // Pairs every implementation with every mapping and keeps pairs whose MappingId equals
            // the ControlID and whose control belongs to catalogue intCatId; an implementation
            // matched by two mappings appears twice and is counted twice.
            var query2 = query.SelectMany(ci => controlMappingQuery,
                (ci, cm) => new { ci, cm })
                .Where(x => x.cm.MappingId.Equals(x.ci.ControlID) && x.cm.Control.CatalogueID.Equals(intCatId));

            // Only these two fields are projected, and their names are the only values strGroupBy
            // can resolve to.
            var query3 = query2.Select(x => new { Status = x.ci.Status, ControlOwnerId = x.ci.ControlOwnerId });

            var query4 = query3.AsQueryable();

            // Reflection reads the projected type's property names and matches strGroupBy
            // case-insensitively, returning the canonical casing, for example "status" becomes
            // "Status" and "owner" becomes null.
            var groupKey = query4.ElementType.GetProperties()
                .Select(p => p.Name)
                .FirstOrDefault(n => string.Equals(n, strGroupBy, StringComparison.OrdinalIgnoreCase));

            // Rejects unknown group names before any client text reaches the dynamic LINQ string
            // below.
            if (groupKey == null)
            {
                return BadRequest();
            }

            // Dynamic LINQ groups by the resolved property name, emits rows with Name and Count,
            // sorts by Name ascending and keeps the first 10 groups; five "Fully Implemented" and
            // two "Not Implemented" rows give [{Name:"Fully Implemented",Count:5},{Name:"Not
            // Implemented",Count:2}].
            var results3 = query4.GroupBy(groupKey).Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name").Take(10).ToDynamicListAsync(CancellationToken.None);

            // The database query runs only at this await.
            var stuff = await results3;

            return Ok(stuff);
        }

        /// <summary>
        /// Builds chart data for one owner (strValue) in plan intId: Data holds rows of counts
        /// whose columns line up with ColLabels and whose rows line up with RowLabels; strField
        /// picks the chart, and a field matching no branch returns an empty ChartReturnValue.
        /// </summary>
        [HttpPost("GetCharts/{intId}/{intCatId}/{componentId}/{strValue}/{strField}")]
        public async Task<IActionResult> GetCharts(int intId, int intCatId, int componentId, string strValue, string strField)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            ChartReturnValue returnData = new ChartReturnValue();

            // Branches are tested in order with case-sensitive comparisons, so a field such as
            // "ResultMonth" reaches the Result branch before the Month branch.
            if (strField.Equals("Status"))
            {
                List<object> statusList = new List<object>();
                // This branch has no ControlMapping join, so intCatId does not narrow it and every
                // implementation of the owner in the plan is counted.
                statusList = await _dataRepository
                    .Read<controlImplementation>()
                    .Where(ci => ci.ParentId.Equals(intId)
                        && ci.ParentModule.Equals("securityplans")
                        && ci.ControlOwnerId.Equals(strValue)
                    )
                    .Select(ci => new { value = ci.Status })
                    .ToDynamicListAsync(CancellationToken.None);

                returnData.Title = "Status";
                returnData.ColLabels = new List<object>() { "Fully Implemented", "Partially Implemented", "Not Implemented" };
                returnData.RowLabels = new List<object>() { "Status" };
                // Reads the "value" property of each dynamic row by reflection and counts exact
                // matches per label; statuses [Fully, Fully, Not] give [[2,0,1]], and any other
                // status text, casing or null is counted in no column.
                returnData.Data = new object[]
                    {
                        new object[] { statusList
                            .Select(x => x.GetType().GetProperty("value").GetValue(x) as string)
                                .ToList().Where(x => x == "Fully Implemented")
                                .Select(x => (object?)x)
                                .ToArray().Length,
                            statusList
                                .Select(x => x.GetType().GetProperty("value").GetValue(x) as string)
                                .ToList().Where(x => x == "Partially Implemented")
                                .Select(x => (object?)x)
                                .ToArray().Length,
                            statusList
                                .Select(x => x.GetType().GetProperty("value").GetValue(x) as string)
                                .ToList().Where(x => x == "Not Implemented")
                                .Select(x => (object?)x)
                                .ToArray().Length
                            }
                    };
            }
            else if (strField.Equals("Type"))
            {
                returnData.Title = "Security Type";
                returnData.ColLabels = new List<object>() { "Management", "Operational", "Technical" };
                returnData.RowLabels = new List<object>() { "Security Type" };

                // First join links each implementation to its mappings and filters by plan, owner
                // and catalogue; the second join follows the mapping's Mapping key to Control.ID
                // to fetch the mapped control's Type.
                var securityTypes = await _dataRepository.Read<controlImplementation>()
                    .AsNoTracking()
                    .Join(
                        _dataRepository.Read<ControlMapping>(),
                        ci => ci.ControlID,
                        cm => cm.MappingId,
                        (ci, cm) => new { ci, cm }
                    )
                    .Where(x => x.ci.ParentId == intId
                        && x.ci.ParentModule == "securityplans"
                        && x.ci.ControlOwnerId == strValue
                        && x.cm.Control.CatalogueID == intCatId)
                    .Join(
                        _dataRepository.Read<Control>(),
                        x => x.cm.Mapping,
                        ctrl => ctrl.ID,
                        (x, ctrl) => new { x.ci, x.cm, ctrl }
                    )
                    .Select(x => new
                    {
                        Status = x.ci.Status,
                        ControlOwnderId = x.ci.ControlOwnerId,
                        Type = x.ctrl.Type
                    }).ToListAsync(CancellationToken.None);

                // One row of counts for the three type labels; rows whose Type is anything else
                // are left out of every column.
                returnData.Data = new object[]
                    {
                        new object[] { securityTypes
                            .Select(x => x.Type as string)
                                .ToList().Where(x => x == "Management")
                                .Select(x => (object?)x)
                                .ToArray().Length,
                            securityTypes
                                .Select(x => x.Type as string)
                                .ToList().Where(x => x == "Operational")
                                .Select(x => (object?)x)
                                .ToArray().Length,
                            securityTypes
                                .Select(x => x.Type as string)
                                .ToList().Where(x => x == "Technical")
                                .Select(x => (object?)x)
                                .ToArray().Length
                            }
                    };
            }
            else if (strField.Equals("Family"))
            {
                returnData.Title = "Family";
                List<string> strArr = new List<string>();

                // Same two-join shape as the Type branch, projecting the mapped control's
                // ObjectiveReference for family grouping.
                var families = await _dataRepository.Read<controlImplementation>()
                    .AsNoTracking()
                    .Join(
                        _dataRepository.Read<ControlMapping>(),
                        ci => ci.ControlID,
                        cm => cm.MappingId,
                        (ci, cm) => new { ci, cm }
                    )
                    .Where(x => x.ci.ParentId == intId
                        && x.ci.ParentModule == "securityplans"
                        && x.ci.ControlOwnerId == strValue
                        && x.cm.Control.CatalogueID == intCatId)
                    .Join(
                        _dataRepository.Read<Control>(),
                        x => x.cm.Mapping,
                        ctrl => ctrl.ID,
                        (x, ctrl) => new { x.ci, x.cm, ctrl }
                    )
                    .Select(x => new
                    {
                        Status = x.ci.Status,
                        ControlOwnderId = x.ci.ControlOwnerId,
                        ObjectiveReference = x.ctrl.ObjectiveReference
                    }).ToListAsync(CancellationToken.None);

                // The family is the text before the first hyphen, so "AC-2(1)" gives "AC" and a
                // reference without a hyphen is kept whole; GroupBy with First removes duplicates,
                // and the families are then sorted ascending. A null ObjectiveReference throws at
                // Split.
                foreach (string str in families
                    .Select(x => x.ObjectiveReference as string)
                    .Select(x => x.Split("-")[0]).ToList()
                    .GroupBy(x => x)
                    .Select(g => g.First())
                    .ToList()
                    .OrderBy(x => x))
                {
                    strArr.Add(str);
                }

                // Row labels and dataArr rows share the order of strArr, so row n of the chart
                // belongs to family n.
                returnData.RowLabels = strArr.Cast<object>().ToList();
                returnData.ColLabels = new List<object>() { "Fully Implemented", "Partially Implemented", "Not Implemented" };
                object[] dataArr = new object[strArr.Count];

                int intCount = 0;

                foreach (string str in strArr)
                {
                    // Each family row counts its implementations per status; a family AC with
                    // statuses Fully, Not, Not gives [1,0,2].
                    dataArr[intCount] = new object[]
                    {
                        families.Where(x => (x.ObjectiveReference as string).Split("-")[0] == str && x.Status == "Fully Implemented").Count(),
                        families.Where(x => (x.ObjectiveReference as string).Split("-")[0] == str && x.Status == "Partially Implemented").Count(),
                        families.Where(x => (x.ObjectiveReference as string).Split("-")[0] == str && x.Status == "Not Implemented").Count()
                    };
                    intCount++;
                }

                returnData.Data = dataArr;
            }
            else if (strField.Equals("Responsibility"))
            {
                returnData.Title = "Inheritance Type";
                returnData.ColLabels = new List<object>() { "Fully Implemented", "Partially Implemented", "Not Implemented" };
                returnData.RowLabels = new List<object>() { "Responsibility" };

                var responsibilities = await _dataRepository.Read<controlImplementation>()
                    .AsNoTracking()
                    .Join(
                        _dataRepository.Read<ControlMapping>(),
                        ci => ci.ControlID,
                        cm => cm.MappingId,
                        (ci, cm) => new { ci, cm }
                    )
                    .Where(x => x.ci.ParentId == intId
                        && x.ci.ParentModule == "securityplans"
                        && x.ci.ControlOwnerId == strValue
                        && x.cm.Control.CatalogueID == intCatId)
                    .Join(
                        _dataRepository.Read<Control>(),
                        x => x.cm.Mapping,
                        ctrl => ctrl.ID,
                        (x, ctrl) => new { x.ci, x.cm, ctrl }
                    )
                    .Select(x => new
                    {
                        Status = x.ci.Status,
                        ControlOwnderId = x.ci.ControlOwnerId,
                        Responsibility = x.ci.Responsibility,
                        Inheritable = x.ci.Inheritable
                    }).ToListAsync(CancellationToken.None);

                // Counts the Responsibility field against the three status labels; Responsibility
                // values other than those exact strings add to no column.
                returnData.Data = new object[]
                    {
                        new object[] { responsibilities
                            .Select(x => x.Responsibility as string)
                                .ToList().Where(x => x == "Fully Implemented")
                                .Select(x => (object?)x)
                                .ToArray().Length,
                            responsibilities
                                .Select(x => x.Responsibility as string)
                                .ToList().Where(x => x == "Partially Implemented")
                                .Select(x => (object?)x)
                                .ToArray().Length,
                            responsibilities
                                .Select(x => x.Responsibility as string)
                                .ToList().Where(x => x == "Not Implemented")
                                .Select(x => (object?)x)
                                .ToArray().Length
                            }
                    };
            }
            else if (strField.StartsWith("Result"))
            {
                // strField is expected as "Result|<value>"; the text after the last '|' is
                // compared with the assessment Result, and with no '|' the whole strField is
                // compared.
                returnData.Title = "Test Results";
                returnData.ColLabels = new List<object>() { "Fully Implemented", "Partially Implemented", "Not Implemented" };
                returnData.RowLabels = new List<object>() { "Test Results" };

                // The third join links each implementation to assessments whose DataObjectUUID
                // equals its UUID; the Where then requires a ParentModule starting with
                // "controlimplementation", a ParentId equal to the implementation ID and the
                // requested result.
                var assessments = await _dataRepository.Read<controlImplementation>()
                    .AsNoTracking()
                    .Join(
                        _dataRepository.Read<ControlMapping>(),
                        ci => ci.ControlID,
                        cm => cm.MappingId,
                        (ci, cm) => new { ci, cm }
                    )
                    .Where(x => x.ci.ParentId == intId
                        && x.ci.ParentModule == "securityplans"
                        && x.ci.ControlOwnerId == strValue
                        && x.cm.Control.CatalogueID == intCatId)
                    .Join(
                        _dataRepository.Read<Control>(),
                        x => x.cm.Mapping,
                        ctrl => ctrl.ID,
                        (x, ctrl) => new { x.ci, x.cm, ctrl }
                    )
                    .Join(
                        _dataRepository.Read<atlas.Models.assessment>(),
                        x => x.ci.UUID,
                        a => a.DataObjectUUID,
                        (x, a) => new { x.ci, x.cm, x.ctrl, a }
                    )
                    .Where(x => x.a.ParentModule.StartsWith("controlimplementation")
                        && x.a.ParentId == x.ci.ID
                        && x.a.Result == strField.Split('|').Last())
                    .Select(x => new
                    {
                        Status = x.ci.Status,
                        ControlOwnderId = x.ci.ControlOwnerId,
                        Responsibility = x.ci.Responsibility,
                        Inheritable = x.ci.Inheritable,
                        Result = x.a.Result
                    }).ToListAsync(CancellationToken.None);

                // Counts by implementation Status among matched rows; an implementation with two
                // matching assessments or two matching mappings is counted once per joined row.
                returnData.Data = new object[]
                    {
                        new object[] {
                            assessments
                            .Select(x => x.Status as string)
                                .ToList().Where(x => x == "Fully Implemented")
                                .Select(x => (object?)x)
                                .ToArray().Length,
                            assessments
                                .Select(x => x.Status as string)
                                .ToList().Where(x => x == "Partially Implemented")
                                .Select(x => (object?)x)
                                .ToArray().Length,
                            assessments
                                .Select(x => x.Status as string)
                                .ToList().Where(x => x == "Not Implemented")
                                .Select(x => (object?)x)
                                .ToArray().Length
                            }
                    };
            }
            else if (strField.EndsWith("Month"))
            {
                // Counts "Fully Implemented" implementations by the calendar month of
                // DateLastAssessed for the three previous months and the current month.
                returnData.Title = "DateLastAssessed";

                // DateTime.Now is the server's local clock, so month boundaries follow the server
                // time zone.
                DateTime dt = DateTime.Now;

                object[] dataArr = new object[4];
                returnData.RowLabels = new List<object>() { "DateLastAssessed" };

                // Each of the four elements is its own one-element object[] holding a count; the
                // four queries run one after another, each loading the joined rows with ToList and
                // counting in memory. Both month and year are compared because, in February,
                // AddMonths(-3) falls in November of the previous year.
                dataArr = new object[4] {
                    new object[] { _dataRepository.Read<controlImplementation>()
                        .AsNoTracking()
                        .Where(ci => ci.ParentId == intId
                        && ci.ParentModule == "securityplans"
                        && ci.ControlOwnerId == strValue
                        && (ci.Status == "Fully Implemented")
                        && Convert.ToDateTime(ci.DateLastAssessed).Month == Convert.ToDateTime(dt.AddMonths(-3)).Month
                        && Convert.ToDateTime(ci.DateLastAssessed).Year == Convert.ToDateTime(dt.AddMonths(-3)).Year
                        ).Join(
                            _dataRepository.Read<ControlMapping>(),
                            ci => ci.ControlID,
                            cm => cm.MappingId,
                            (ci, cm) => new { ci, cm }
                            ).Where(x => x.cm.Control.CatalogueID.Equals(intCatId)).ToList().Count() },
                    new object[] { _dataRepository.Read<controlImplementation>()
                        .AsNoTracking()
                        .Where(ci => ci.ParentId.Equals(intId)
                        && ci.ParentModule.Equals("securityplans")
                        && ci.ControlOwnerId.Equals(strValue)
                        && (ci.Status.Equals("Fully Implemented"))
                        && Convert.ToDateTime(ci.DateLastAssessed).Month.Equals(Convert.ToDateTime(dt.AddMonths(-2)).Month)
                        && Convert.ToDateTime(ci.DateLastAssessed).Year.Equals(Convert.ToDateTime(dt.AddMonths(-2)).Year)
                        )
                            .Join(
                            _dataRepository.Read<ControlMapping>(),
                            ci => ci.ControlID,
                            cm => cm.MappingId,
                            (ci, cm) => new { ci, cm }
                            ).Where(x => x.cm.Control.CatalogueID.Equals(intCatId)).ToList().Count() },
                    new object[] { _dataRepository.Read<controlImplementation>()
                        .AsNoTracking()
                        .Where(ci => ci.ParentId.Equals(intId)
                        && ci.ParentModule.Equals("securityplans")
                        && ci.ControlOwnerId.Equals(strValue)
                        && (ci.Status.Equals("Fully Implemented"))
                        && Convert.ToDateTime(ci.DateLastAssessed).Month.Equals(Convert.ToDateTime(dt.AddMonths(-1)).Month)
                        && Convert.ToDateTime(ci.DateLastAssessed).Year.Equals(Convert.ToDateTime(dt.AddMonths(-1)).Year)
                        )
                            .Join(
                            _dataRepository.Read<ControlMapping>(),
                            ci => ci.ControlID,
                            cm => cm.MappingId,
                            (ci, cm) => new { ci, cm }
                            ).Where(x => x.cm.Control.CatalogueID.Equals(intCatId)).ToList().Count() },
                    new object[] { _dataRepository.Read<controlImplementation>()
                        .AsNoTracking()
                        .Where(ci => ci.ParentId.Equals(intId)
                        && ci.ParentModule.Equals("securityplans")
                        && ci.ControlOwnerId.Equals(strValue)
                        && (ci.Status.Equals("Fully Implemented"))
                        && Convert.ToDateTime(ci.DateLastAssessed).Month.Equals(Convert.ToDateTime(dt).Month)
                        && Convert.ToDateTime(ci.DateLastAssessed).Year.Equals(Convert.ToDateTime(dt).Year)
                        )
                            .Join(
                            _dataRepository.Read<ControlMapping>(),
                            ci => ci.ControlID,
                            cm => cm.MappingId,
                            (ci, cm) => new { ci, cm }
                            ).Where(x => x.cm.Control.CatalogueID.Equals(intCatId)).ToList().Count()
                    }};

                // Column labels are "Previous " plus the abbreviated month name and the year for
                // past months, and the current month has no prefix; "MMM" follows the server's
                // current culture.
                string strPrefix = "Previous ";
                returnData.ColLabels = new List<object>()
                {
                    $"{strPrefix}{dt.AddMonths(-3).ToString("MMM")} {dt.AddMonths(-3).Year}",
                    $"{strPrefix}{dt.AddMonths(-2).ToString("MMM")} {dt.AddMonths(-2).Year}",
                    $"{strPrefix}{dt.AddMonths(-1).ToString("MMM")} {dt.AddMonths(-1).Year}",
                    $"{dt.ToString("MMM")} {dt.Year}"
                };
                returnData.Data = dataArr;
            }

            return Ok(returnData);
        }

        /// <summary>
        /// Builds a Word report for plan intId from open risks, exceptions, issues and assessments,
        /// the organisation details from the query string and the component and implementation
        /// blobs posted in the body.
        /// </summary>
        [HttpPost("DocReport/{intId}")]
        public async Task<IActionResult> DocReport(int intId, [FromQuery] string orgName, [FromQuery] string orgStreet, [FromQuery] string orgCsz, [FromQuery] string orgPhone, [FromBody] dynamic blobs = null)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Risks with Status "Close" are excluded; the other three record sets are read without
            // any status filter.
            var riskQuery = _dataRepository.Read<risks>().Where(r => r.OwnerId.Equals(intId) && r.OwnerModule.Equals("securityplans")).Where(r => r.Status != "Close");
            // ToDynamicListAsync yields lists of dynamic rows, which go into the merge data as the
            // table sources.
            var dbRisks = await riskQuery.ToDynamicListAsync(CancellationToken.None);
            var exceptionQuery = _dataRepository.Read<exceptions>().Where(e => e.OwnerId.Equals(intId) && e.OwnerModule.Equals("securityplans"));
            var dbExceptions = await exceptionQuery.ToDynamicListAsync(CancellationToken.None);
            var issueQuery = _dataRepository.Read<issues>().Where(i => i.OwnerId.Equals(intId) && i.OwnerModule.Equals("securityplans"));
            var dbIssues = await issueQuery.ToDynamicListAsync(CancellationToken.None);
            var assessmentQuery = _dataRepository.Read<assessments>().Where(i => i.OwnerId.Equals(intId) && i.OwnerModule.Equals("securityplans"));
            var dbAssessments = await assessmentQuery.ToDynamicListAsync(CancellationToken.None);

            // The dynamic body is turned back into JSON text and deserialized; a missing body
            // makes blobs null and the ToString call throws, and only the first list element is
            // read below, so an empty list throws on index 0.
            List<objBlob> blobsList = JsonSerializer.Deserialize<List<objBlob>>(blobs.ToString());

            //Create new report

            // Determine your application’s execution folder.
            string strExecutingAssemblyFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)
                + "\\wwwroot\\assets";

            // Open the Word and Excel files to be merged and handed
            // off to the DataMerge method as a Stream object.
            using var wordStream = System.IO.File.Open(strExecutingAssemblyFolder
                + @"/docs/sspUsing.docx", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);

            // Create a dynamically expandable
            // object to hold your data field/value pairs.
            ExpandoObject dataObj = new ExpandoObject();

            // Add the Word field identifiers as properties in the dataObj object.
            dataObj.TryAdd("OrgName", orgName);
            dataObj.TryAdd("OrgStreet", orgStreet);
            dataObj.TryAdd("OrgCsz", orgCsz);
            dataObj.TryAdd("OrgPhone", orgPhone);
            // The preparer name comes from the signed-in user, not from the query string.
            dataObj.TryAdd("POGName", _requestContext.UserName);
            dataObj.TryAdd("ARItable", dbAssessments);
            dataObj.TryAdd("Rtable", dbRisks);
            dataObj.TryAdd("Etable", dbExceptions);
            dataObj.TryAdd("Itable", dbIssues);
            // Inner join of component blobs with attachments on the first part's attachmentId
            // equal to the attachment id; blobs without a matching attachment are dropped, and a
            // blob with an empty parts list throws.
            dataObj.TryAdd("ComponentTable", blobsList[0].postCompBlobList.Join(
                blobsList[0].objAttachments,
                blob => blob.parts[0].attachmentId,
                attch => attch.id,
                (blob, attch) =>
                new
                {
                    componentId = blob.parts[0].componentId,
                    componentName = attch.componentName,
                    elementTitle = blob.parts[0].elementTitle,
                    elementDefinition = blob.parts[0].elementDefinition
                }).ToList());
            // Joins implementation blobs to component blobs on their first parts' attachmentId;
            // controlId and componentId come from the component blob, and the implementation
            // statement is exposed under the name testProcedure.
            dataObj.TryAdd("ControlImplementationTable", blobsList[0].postBlobList.Join(blobsList[0].postCompBlobList,
                blob => blob.parts[0].attachmentId,
                attch => attch.parts[0].attachmentId,
                (blob, attch) => new
                {
                    controlId = attch.parts[0].controlId,
                    componentId = attch.parts[0].componentId,
                    testProcedure = blob.parts[0].implementationStatement,
                    tp1 = blob.parts[0].testProc1,
                    tp2 = blob.parts[0].testProc2,
                    ControlImplementationId = blob.parts[0].controlImplementationId
                }).ToList());
            dataObj.TryAdd("cpsCounter", 0);

            // Create a Stream object to receive the output.
            var outputStream = new System.IO.MemoryStream();

            // Pass references to the two files and the dataObj object to the DataMerge method.
            mergeDoc(wordStream, dataObj, outputStream);

            // mergeDoc leaves the stream at its end after copying it to disk, so it must be
            // rewound or the response body would be empty.
            outputStream.Position = 0;

            // FileStreamResult disposes the memory stream after sending it; the template stream is
            // closed by its using declaration when the method ends.
            return new FileStreamResult(outputStream, "application/vnd.openxmlformats-officedocument.wordprocessingml.document");
        }

        /// <summary>
        /// Stores a posted Excel blob as a key-value record, then writes a control implementation
        /// with the route id whose status is reset to "Not Implemented" and whose last assessment
        /// result is "No Info".
        /// </summary>
        [HttpPost("PostBlobAssessorDoc/{controlImplementationId}")]
        public async Task<IActionResult> PostBlobAssessorDoc([FromBody] dynamic objB, int controlImplementationId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The UTC time is converted to server local time and stored as DateLastAssessed, while
            // the key-value record uses DateTime.Now directly.
            DateTime date = DateTime.UtcNow;
            DateTime localDate = date.ToLocalTime();

            PostAssessorBlob resBlob = JsonSerializer.Deserialize<PostAssessorBlob>(objB.ToString());
            var attachment = resBlob.ExcelBlob;
            Atlas.DataModels.KVPModel keyValuePair = new Atlas.DataModels.KVPModel();
            Atlas.OldModels.kvp_type key_Pair = new Atlas.OldModels.kvp_type();
            key_Pair.created_by = _requestContext.UserId;
            key_Pair.created_dt = DateTime.Now;
            // Each blob gets a random GUID key, and the parent key groups blobs by day and
            // implementation, for example "B64:BLOB:" + yyyyMMdd + ":42" for implementation 42.
            key_Pair.key = $"{Guid.NewGuid()}";
            // Interpolation turns a null ExcelBlob into an empty string instead of a null value.
            key_Pair.value = $"{attachment}";
            key_Pair.parent_key = $"B64:BLOB:{DateTime.Now.ToString("yyyyMMdd")}:{controlImplementationId}";
            key_Pair.user_id = _requestContext.UserEmail;
            key_Pair.Type = 2;

            keyValuePair.KVPPairs.Add(key_Pair);

            // Awaited before the implementation write, so if this call throws, the control
            // implementation is not updated.
            await _dataRepository.Update<Atlas.DataModels.KVPModel>(keyValuePair);

            // The owner becomes the caller's email and the source comes from the static app
            // settings, so any values sent for these in the body are not used.
            controlImplementation cImp = new
                     (
                        id: controlImplementationId,
                        controlID: resBlob.controlId,
                        componentID: resBlob.CompKey,
                        tenantsID: _requestContext.TenantId,
                        description: resBlob.Description,
                        catalogID: resBlob.catalogId,
                        status: "Not Implemented",
                        controlSource: StaticAppSettings.Appsettings.ClientShortname,
                        inheritable: resBlob.inheritable,
                        controlOwnerId: _requestContext.UserEmail,
                        parentModule: "securityPlans",
                        parentId: resBlob.parentid,
                        responsibility: resBlob.Responsibility,
                        dateLastAssessed: localDate,
                        lastAssessmentResult: "No Info"
                     );
            cImp.Responsibility = resBlob.Responsibility;

            // Returns whatever the repository gives back after the update.
            controlImplementation result = await _dataRepository.Update<controlImplementation>(cImp);

            return Ok(result);
        }

        /// <summary>
        /// Filters logs by SSPId and CatalogueId taken from the body; the intId and intCatId route
        /// segments are matched by the route but not bound to any parameter.
        /// </summary>
        [HttpPost("GetControlReassignmentLogs/{intId}/{intCatId}")]
        public async Task<IActionResult> GetControlReassignmentLogs([FromBody] ControlReassignmentModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var result = await _dataRepository.Read<ControlImplReassignmentLog>().AsNoTracking()
                .Where(x => x.SSPId == d.SSPId && x.CatalogueId == d.CatalogueId).ToListAsync();

            return Ok(result);
        }

        /// <summary>
        /// Wraps the posted command in a MediatR request and returns the handler's response
        /// unchanged.
        /// </summary>
        [HttpPost("BulkUpdate")]
        public async Task<IActionResult> BulkUpdate([FromBody] BulkControlImplementationUpdateCommand command)
        {
            var instance = await _mediator.Send(new BulkUpdateControlsCommand { Command = command });
            return Ok(instance);
        }

        /// <summary>
        /// Same pattern as BulkUpdate, for owner changes.
        /// </summary>
        [HttpPost("BulkUpdateOwners")]
        public async Task<IActionResult> BulkUpdateOwners([FromBody] BulkControlOwnerUpdateCommand command)
        {
            var instance = await _mediator.Send(new BulkUpdateOwnersCommand { Command = command });
            return Ok(instance);
        }

        /// <summary>
        /// Fills the template from the ExpandoObject into outputStream, then copies the result to a
        /// file and leaves outputStream positioned at its end, so callers must rewind it.
        /// </summary>
        private static void mergeDoc(System.IO.Stream reportTemplate, ExpandoObject data, System.IO.Stream outputStream)
        {
            // Call the OpenXMLWordprocessing MergeTemplate method passing the template and the dataObj object.
            atlas.Services.OpensourceMergeDoc.MergeTemplate(reportTemplate, data, outputStream);

            // The relative path is resolved against the process working directory, not against the
            // assembly folder that DocReport uses to find the template.
            using var w = System.IO.File.Open("./wwwroot/assets/docs/merged.docx", System.IO.FileMode.OpenOrCreate);
            // Finesse the Stream object for file output handling.
            outputStream.Position = 0;
            outputStream.CopyTo(w);
        }

        /// <summary>
        /// Groups a plan's implementations by ControlID into lists of implementation IDs; rows (ID
        /// 7, control 3), (ID 8, control 5), (ID 9, control 3) give {"3-0":[7,9], "5-1":[8]}.
        /// </summary>
        [HttpPost("ControlImplementationTabled/{intId}")]
        public async Task<IActionResult> ControlImplementationTabled(int intId)
        {
            Dictionary<string, List<int>> mainResult = new Dictionary<string, List<int>>();

            List<controlImplementation> result = new List<controlImplementation>();

            result = await _dataRepository.Read<controlImplementation>()
                .AsNoTracking()
                .Where(x => x.ParentId == intId
                    && x.ParentModule == "securityplans"
             ).ToListAsync();

            // Holds IDs already placed in a group so that a later row for the same control does
            // not start a second group; the nested scan makes the cost grow with the square of the
            // row count.
            List<int> alreadyIndexed = new List<int>();
            for (int i = 0; i < result.Count(); i++)
            {
                List<int> compList = new List<int>();
                if (!alreadyIndexed.Contains(result[i].ID))
                {
                    compList.Add(result[i].ID);
                    alreadyIndexed.Add(result[i].ID);
                    for (int j = i + 1; j < result.Count(); j++)
                    {
                        if (result[j].ControlID == result[i].ControlID)
                        {
                            compList.Add(result[j].ID);
                            alreadyIndexed.Add(result[j].ID);
                        }
                    }
                    // The key ends with the index of the group's first row, which is unique per
                    // loop pass, so Add cannot hit a duplicate key; with no OrderBy, those indexes
                    // follow the order in which the database returns rows.
                    mainResult.Add($"{result[i].ControlID}-{i}", compList);
                }
            }
            return Ok(mainResult);
        }

        /// <summary>
        /// Returns the same ControlID grouping as ControlImplementationTabled.
        /// </summary>
        [HttpPost("ControlImplementationTabled2/{intId}")]
        public async Task<IActionResult> ControlImplementationTabled2(int intId)
        {
            atlas.ViewModels.ControlImplementationViewModel mappedControl = new atlas.ViewModels.ControlImplementationViewModel();

            List<mappedCImp> mappedResult = new List<mappedCImp>();
            List<component> compResult = new List<component>();

            Dictionary<string, List<int>> mainResult = new Dictionary<string, List<int>>();

            List<controlImplementation> result = new List<controlImplementation>();

            result = await _dataRepository.Read<controlImplementation>()
                .AsNoTracking()
                .Where(x => x.ParentId == intId
                    && x.ParentModule == "securityplans"
             ).ToListAsync();

            List<int> alreadyIndexed = new List<int>();
            for (int i = 0; i < result.Count(); i++)
            {
                List<int> compList = new List<int>();
                if (!alreadyIndexed.Contains(result[i].ID))
                {
                    compList.Add(result[i].ID);
                    alreadyIndexed.Add(result[i].ID);
                    for (int j = i + 1; j < result.Count(); j++)
                    {
                        if (result[j].ControlID == result[i].ControlID)
                        {
                            compList.Add(result[j].ID);
                            alreadyIndexed.Add(result[j].ID);
                        }
                    }
                    mainResult.Add($"{result[i].ControlID}-{i}", compList);
                }
            }

            return Ok(mainResult);
        }

        [HttpPost("GetBlobComponents/{sspId}/{controlId}")]
        public async Task<IActionResult> GetBlobComponents(int sspId, int controlId)
        {
            // Returns documentation for the plan that is active and not custom-deleted (null
            // counts as not deleted), limited to items whose component ISSOId contains the
            // caller's user id or that the caller created, compared as trimmed strings.
            var result = await _dataRepository.Read<Atlas.OldModels.documentation>()
                .AsNoTracking()
                    .Where(x => x.CustomDeleted != true)
                    .Where(x => x.Status.Name.Equals("Active"))
                    .Where(x => (x.SspId == sspId) && (x.Comp.ISSOId.Contains(_requestContext.UserId) || (Convert.ToString(x.CreatedById).Trim() == Convert.ToString(_requestContext.UserId).Trim())))
                    .ToListAsync();

            return Ok(result);
        }


        [HttpPost("UpdateCIFamilyStatuses")]
        public async Task<IActionResult> UpdateCIFamilyStatuses(FamilyStatusModel dataList)
        {
            // JSON-serializing both values quotes and escapes them, so FamilyName AC and a status
            // of Done give updateHtml("AC","Done").
            var strJson = @"updateHtml(" + JsonSerializer.Serialize($"{dataList.FamilyName}") + @"," + JsonSerializer.Serialize($"{dataList.Status}") + @")";

            SPPostOptions opt = new SPPostOptions();
            opt.nextArtifactName = "FamilyStatusUpdate";
            opt.Artifacts.Add(new SpArtifactType() { Name = "FamilyStatusUpdate", Type = "json", Data = strJson });

            // The provider's reply is not used, and the endpoint answers with the literal text
            // "Response" whatever SSPPost returns.
            var resStr = await _appLogicProvider.SSPPost(opt);

            return Ok("Response");
        }

        [HttpPost("ReassignControlOwner")]
        public async Task<IActionResult> ReassignControlOwner(ControlReassignmentModel d)
        {
            // Copies the reassignment fields, including notification settings and recipients, into
            // a MediatR command and returns the handler's response as is.
            var dispatchResponse = await _mediator.Send(new BulkReassignControlOwnerBySspCommand
            {
                Command = new BulkReassignControlOwnerBySspCommandModel
                {
                    CatalogueId = d.CatalogueId,
                    SSPId = d.SSPId,
                    OldOwnerId = d.OldOwnerId,
                    NewOwnerId = d.NewOwnerId,
                    SendNotificationCheckbox = d.SendNotificationCheckbox,
                    Comments = d.Comments,
                    NotificationEmailRecipients = d.NotificationEmailRecipients,
                    NotificationEmailRecipientsBCC = d.NotificationEmailRecipientsBCC
                }
            });

            return Ok(dispatchResponse);
        }

        [HttpDelete("DeleteDocReqs/{sspId}")]
        public async Task<IActionResult> DeleteDocReqs(int sspId)
        {
            // IsT0 marks success; otherwise the T1 error value is turned into an error response by
            // ErrorHandlingHelpers.
            var deleteFromDatabaseResult = await _dataRepository.DeleteDocumentation(sspId);

            if (!deleteFromDatabaseResult.IsT0)
            {
                return ErrorHandlingHelpers.ActionResultErrorValidation(deleteFromDatabaseResult.AsT1);
            }

            return Ok(deleteFromDatabaseResult.AsT0);
        }


        [HttpDelete("SoftDeleteDocReqs/{sspId}/{isDeleteRequirements}")]
        public async Task<IActionResult> SoftDeleteDocReqs(int sspId, bool isDeleteRequirements)
        {
            // Soft delete records the caller's id as a string and passes isDeleteRequirements
            // through unchanged to the repository.
            var deleteFromDatabaseResult = await _dataRepository.SoftDeleteDocumentation(sspId, _requestContext.UserId.ToString(), isDeleteRequirements);

            if (!deleteFromDatabaseResult.IsT0)
            {
                return ErrorHandlingHelpers.ActionResultErrorValidation(deleteFromDatabaseResult.AsT1);
            }

            return Ok(deleteFromDatabaseResult.AsT0);
        }
    }
}
