/*
 * Builds the supply chain lookups that this controller uses internally: supply chains matching a
 * custom field value, fixed contract reports, and chart data for a valuation field. Each method
 * starts from the supply chains that _rbacService.FindByUser returns for the signed-in user name.
 * It then narrows them to the tenant that _userSvc gives for the same name before querying
 * _context. The first two methods return flat lists. GetSupplyChainsByYear fills a
 * BarChartStructure, either a monthly stacked series or per-value bar and pie totals, depending on
 * the year argument.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Linq;
using AutoMapper;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using Microsoft.FeatureManagement;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using Atlas.RequestModels;
using System.Resources;
using Microsoft.AspNetCore.Authorization;
using atlas.Models;
using System.Security.Claims;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class SupplyChainController : Controller
    {
        /// <summary>
        /// NonAction keeps this public method from being routed as an action, so it can only be
        /// called from code.
        /// </summary>
        [NonAction]
        public async Task<IEnumerable<SupplyChainViewModel>> GetSupplyChainsByField(string strFieldName, string strValue)
        {
            var permittedEntities = _rbacService.FindByUser<atlas.Models.SupplyChain>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The join yields one row per matching custom field data row, so a supply chain with
            // two matching rows for the same field and value appears twice.
            var SupplyChains = await permittedEntities.AsNoTracking()
                .Join(_context.CustomFieldsData, sc => sc.Id, cfd => cfd.parentId, (sc, cfd) => new { sc, cfd })
                .Where(x => x.cfd.TenantsId == tenantId && x.cfd.fieldName == strFieldName && x.cfd.fieldValue == strValue && x.cfd.moduleId == 25)
                .OrderBy(x => x.sc.Title)
                .Select(x => x.sc)
                .ToListAsync();
            // When nothing matches, the method returns null rather than an empty list, so callers
            // must check for null.
            if (SupplyChains.Count > 0)
            {
                var mapSupplyChains = _mapper.Map<List<atlas.ViewModels.SupplyChainViewModel>>(SupplyChains);
                return mapSupplyChains;
            }
            return null;
        }
        [NonAction]
        public async Task<object> GetSupplyChainsByReport(string strReport)
        {
            // Loads the contract owner, creators, facility and org with each row; only
            // ContractOwner feeds the projection below.
            var permittedEntities = _rbacService.FindByUser<atlas.Models.SupplyChain>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var SupplyChains = permittedEntities.Include(x => x.ContractOwner)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org).AsNoTracking().
                Where(t => t.TenantsId == tenantId);

            // The report name must match exactly; any other string leaves the tenant's supply
            // chains unfiltered and unordered.
            if (strReport == "Expired Contracts")
            {
                // A contract ending yesterday and still marked Active is listed; one ending today
                // is not, because the comparison is strictly earlier than today.
                SupplyChains = SupplyChains.Where(t => t.Status == "Active" && t.EndDate < DateTime.Today).OrderBy(t => t.EndDate);
            }
            else if (strReport == "Expiring in 90 Days")
            {
                // Both ends are inclusive, so a contract ending today or exactly 90 days from
                // today is included.
                SupplyChains = SupplyChains.Where(t => t.Status == "Active" && t.EndDate >= DateTime.Today && t.EndDate <= DateTime.Today.AddDays(90)).OrderBy(t => t.EndDate);
            }
            // Projects to an anonymous shape; the owner becomes "LastName, FirstName".
            var filteredSupplyChains = await SupplyChains.Select(x => new
            {
                x.Id,
                x.Title,
                x.ContractNumber,
                ContractOwner = x.ContractOwner.LastName + ", " + x.ContractOwner.FirstName,
                x.ContractType,
                x.StrategicTier,
                x.ContractValue,
                x.Status,
                x.EndDate
            }).ToListAsync();
            return filteredSupplyChains;
        }
        [NonAction]
        public async Task<object> GetSupplyChainsByYear(int year, string dvar)
        {
            var permittedEntities = _rbacService.FindByUser<atlas.Models.SupplyChain>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var tenantSupplyChains = permittedEntities.Where(x => x.TenantsId == tenantId);
            // The lists start empty, so a year of zero or less returns this structure with no
            // series, and Category and StackNames left unset.
            BarChartStructure structure = new()
            {
                StackedDataSource = new List<BarChartData>(),
                BarChart = new List<BarChartValue>(),
                PieChart = new List<BarChartValue>()
            };
            // A year value of 1 selects the monthly stacked chart keyed on the definition that
            // dvar names; any larger value is treated as a calendar year.
            if (year == 1)
            {
                string strColName;
                // dvar is read as the integer Id of a valuation definition within the tenant; if
                // none is found, the method returns null.
                var dic = _context.DatavaluationDefinitions.Where(x => x.TenantsId == tenantId
                        && x.Id == Convert.ToInt32(dvar)).FirstOrDefault();
                if (dic != null)
                {
                    // Slashes are dropped so the name matches a key in AllNamedColumns; for
                    // example "A/B" becomes "AB".
                    strColName = dic.Name.Replace("/", "");
                }
                else
                {
                    return null;
                }
                var months = await _context.Months.ToListAsync();
                // Only the creation date and valuation are loaded, and the grouping below runs in
                // memory.
                var records = await tenantSupplyChains.Select(x => new { x.CreatedDate, x.DataValuation }).ToListAsync();
                // Each group pairs a Months row, matched on its first three letters against the
                // record's "MMM" abbreviation, with one valuation value. A value seen in three
                // months gives three groups.
                var data = records.GroupBy(x => new { Month = months.Where(y => y.Month.Substring(0, 3) == x.CreatedDate.Value.ToString("MMM")).FirstOrDefault(), KeyValue = x.DataValuation.AllNamedColumns[strColName] })
                       .Select(g => new
                       {
                           key = g.Key.KeyValue,
                           Id = g.Key.Month.Order,
                           Month = g.Key.Month.Month.Substring(0, 3)
                       }).ToList();
                // The twelve abbreviations fix the category axis, and each series' Data gets
                // exactly one count per entry in this order.
                List<string> allMonths = new() { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
                List<string> valuations = new() { };
                // Ordering by month Order means series are created in the order their value first
                // appears across the year.
                foreach (var item in data.OrderBy(x => x.Id))
                {
                    // Skips later month groups for a value that already has a series, so each
                    // value is counted once across all months.
                    if (valuations.Contains(item.key)) continue;
                    var stackedData = new BarChartData()
                    {
                        Name = item.key,
                        Data = new List<int>(),
                        Color = "#1f77b4",
                        ValueField = item.key
                    };
                    valuations.Add(item.key);
                    foreach (var month in allMonths)
                    {
                        // This counts the loaded records once per month for each group.
                        int count = records.Where(x => x.DataValuation.AllNamedColumns[strColName] == item.key && x.CreatedDate.Value.ToString("MMM") == month).Count();
                        stackedData.Data.Add(count);
                    }
                    structure.StackedDataSource.Add(stackedData);
                }
                // Category and StackNames are set only in this branch.
                structure.Category = allMonths;
                // The same key can appear in several month groups, so stack names are
                // de-duplicated. StackedDataSource holds one series per key.
                structure.StackNames = valuations.Distinct().ToList();
            }
            else if (year > 1)
            {
                // If the tenant has field 8, that field's rows are used; otherwise the field is
                // found by name below.
                if (_customFieldService.TenantHasField(tenantId, 8))
                {
                    // The field data stores the Id of a CustomFieldValues row as a string. The
                    // join maps it to the display value, and the grouping collects every row
                    // sharing that value.
                    var SupplyChains = await _context.CustomFieldsData.Where(cfd => cfd.TenantsId == tenantId && cfd.moduleId == (int)custom_field_module.suppplyChain && cfd.fieldId == 8
                            && tenantSupplyChains.Any(sc => sc.Id == cfd.parentId))
                        .Join(_context.CustomFieldValues, cfd => cfd.fieldValue, cfv => cfv.Id.ToString(), (cfd, cfv) => new { cfd, cfv }).
                        GroupBy(x => x.cfv.Value)
                        .Select(g => new
                        {
                            Datavaluation = g.Key,
                            Monthly = g.Select(x => x.cfd).ToList<customFieldsData>()
                        }).ToListAsync();
                    foreach (var item in SupplyChains)
                    {
                        var monthly = item.Monthly.Where(m => m.fieldDate != null).ToList();
                        // Despite the names, these bounds span the whole year: 1 January to 31
                        // December of the given year, inclusive.
                        var firstDayOfMonth = new DateTime(year, 1, 1);
                        var lastDayOfMonth = new DateTime(year, 12, DateTime.DaysInMonth(year, 12));
                        // Rows without a fieldDate are already removed, and only dates inside the
                        // year are counted.
                        monthly = monthly.Where(m => Convert.ToDateTime(m.fieldDate).Date >= firstDayOfMonth.Date && Convert.ToDateTime(m.fieldDate).Date <= lastDayOfMonth.Date).ToList();
                        // Each grouped value gets an entry even when its count for the year is
                        // zero.
                        structure.BarChart.Add(new BarChartValue()
                        {
                            Category = item.Datavaluation,
                            Value = monthly.Count(),
                            Color = "#1f77b4"
                        });
                        // The pie chart receives the same category and count as the bar chart.
                        structure.PieChart.Add(new BarChartValue()
                        {
                            Category = item.Datavaluation,
                            Value = monthly.Count(),
                            Color = "#1f77b4"
                        });
                    }
                }
                else
                {
                    // Looks up the tenant's supply chain field named "Data Sensitivity/Valuation"
                    // to supply the field Id.
                    var dataValuation = _context.CustomFields.Where(cf => cf.FieldName == "Data Sensitivity/Valuation"
                            && cf.CustomFormId == (int)custom_field_module.suppplyChain
                            && cf.TenantsId == tenantId).FirstOrDefault();
                    // The valuation field's own Id is used as the fieldId filter. This branch
                    // needs the "Data Sensitivity/Valuation" field to exist.
                    var SupplyChains = await _context.CustomFieldsData.Where(cfd => cfd.TenantsId == tenantId && cfd.moduleId == (int)custom_field_module.suppplyChain && cfd.fieldId == dataValuation.Id
                            && tenantSupplyChains.Any(sc => sc.Id == cfd.parentId))
                        .Join(_context.CustomFieldValues, cfd => cfd.fieldValue, cfv => cfv.Id.ToString(), (cfd, cfv) => new { cfd, cfv }).
                        GroupBy(x => x.cfv.Value)
                        .Select(g => new
                        {
                            Datavaluation = g.Key,
                            Monthly = g.Select(x => x.cfd).ToList<customFieldsData>()
                        }).ToListAsync();
                    // Same per-year counting as the field 8 branch, applied to the looked-up
                    // field.
                    foreach (var item in SupplyChains)
                    {
                        var monthly = item.Monthly.Where(m => m.fieldDate != null).ToList();
                        var firstDayOfMonth = new DateTime(year, 1, 1);
                        var lastDayOfMonth = new DateTime(year, 12, DateTime.DaysInMonth(year, 12));
                        monthly = monthly.Where(m => Convert.ToDateTime(m.fieldDate).Date >= firstDayOfMonth.Date && Convert.ToDateTime(m.fieldDate).Date <= lastDayOfMonth.Date).ToList();
                        structure.BarChart.Add(new BarChartValue()
                        {
                            Category = item.Datavaluation,
                            Value = monthly.Count(),
                            Color = "#1f77b4"
                        });
                        structure.PieChart.Add(new BarChartValue()
                        {
                            Category = item.Datavaluation,
                            Value = monthly.Count(),
                            Color = "#1f77b4"
                        });
                    }
                }
            }
            // For a year of 1 this holds the stacked series. For a later year it holds the bar and
            // pie lists.
            return structure;
        }
    }
}
