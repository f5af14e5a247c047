using Atlas.Data;
using Atlas.Domain.Models;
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
using atlas.RequestModels;
using Microsoft.AspNetCore.Authorization;
using atlas.Models;
using System.Security.Claims;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/supplychain")]
    public partial class SupplyChainController : Controller
    {
        [HttpGet, Route("{itemId:int}")]
        public async Task<object> Get(int itemId)
        {
            var permittedEntities = _rbacService.FindByUser<atlas.Models.SupplyChain>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Every query starts from the records this user may access and is then narrowed to the
            // user's tenant. AsSplitQuery issues one SQL query per included collection, so the
            // many collection Includes don't multiply into one wide cartesian result.
            var returnValue = await permittedEntities
                .Include(x => x.ContractOwner)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.ProductServices)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.FunctionalAreaSMEs)
                .ThenInclude(y => y.SubjectMatterExpert)
                .Include(x => x.SupplyChainDueDiligences)
                .Include(x => x.SupplyChainservicesProvideds)
                    .ThenInclude(y => y.ServicesProvided)
                    .Include(x => x.RisksIdentifieds).ThenInclude(y => y.RiskType)
                    .Include(x => x.RisksIdentifieds).ThenInclude(y => y.SupplyChainLevelOfConcern)
                    .Include(x => x.MitigationStrategies).ThenInclude(y => y.RiskMitigationStrategy)
                    .AsSplitQuery()
                .Where(x => x.TenantsId == tenantId)
                .FirstOrDefaultAsync(x => x.Id == itemId);
            string url = _attachmentService.getExternalURLTemplate();
            // The external template wins when configured. Otherwise an Attachments link is built
            // with the literal "{ZipFileName}" placeholder, which is swapped for the stored file
            // name further down.
            if (url == null) url = Url.ActionLink(controller: "Attachments",
                         action: "GetAttachmentByZip",
                values: new { fileName = "{ZipFileName}" });
            // This list is filled even when MitigationStrategies is empty, so the response always
            // carries a list for a found record.
            if (returnValue != null)
                returnValue.selectedMitigationStrategy = new List<MitigationStrategy>();
            if (returnValue?.MitigationStrategies != null)
            {
                foreach (var ms in returnValue.MitigationStrategies)
                {
                    // Only the linked RiskMitigationStrategy entities are exposed here, not the
                    // join rows around them.
                    returnValue.selectedMitigationStrategy.Add(ms.RiskMitigationStrategy);
                }
            }

            if (returnValue != null)
            {
                // Each collection is projected into new, detached objects before it is handed to
                // the custom field service, so the service never sees the tracked entities.
                await _customFieldService.GetCustomDataDropDown(tenantId, itemId, 25, returnValue.ProductServices.Select(x => new ProductService() { Id = x.Id, Name = x.Name, Description = x.Description, System = x.System }).AsQueryable<ProductService>(), x => x.Id);
                await _customFieldService.GetCustomDataDropDown(tenantId, itemId, 25, returnValue.selectedMitigationStrategy.Select(x => new RiskMitigationStrategy() { Id = x.Id, Strategy = x.Strategy }).AsQueryable<RiskMitigationStrategy>(), x => x.Id);
                await _customFieldService.GetCustomDataDropDown(tenantId, itemId, 25, returnValue.SupplyChainservicesProvideds.Select(x => new ServicesProvided() { Id = x.Id, Name = x.Name, CategoryId = x.CategoryId }).AsQueryable<ServicesProvided>(), x => x.Id);
                await _customFieldService.GetCustomDataDropDown(tenantId, itemId, 25, returnValue.SupplyChainDueDiligences.Select(x => new DiligenceTemplate() { Id = x.Id, Name = x.Name }).AsQueryable<DiligenceTemplate>(), x => x.Id);
                await _customFieldService.GetCustomDataMultiChoice(tenantId, itemId, 26, _context.FacilitiesTiers, x => x.Id);
                await _customFieldService.GetCustomDataMultiChoice(tenantId, itemId, 27, common.Current.selectedPriceEscalation, x => x.Id);

                // Best practices mapping is computed only when the tenant has this field enabled.
                // The result is stored on common.Current rather than on the record.
                if (_customFieldService.IsFieldEnabled(14, tenantId, fieldName: "Best Practices Mapping", moduleName: "Supply Chain"))
                {
                    common.Current.bestPracticesMapping = new List<SupplyChainPracticesMap>();
                    common.Current.bestPracticesMaps = new List<SupplyChainPracticesMap>();
                    var maps = returnValue.BestPractices;
                    var map = returnValue.BestPracticesMap;
                    common.Current.bestPracticesMapping = await _customFieldService.ProcessBestPracticesMapping(tenantId, maps, map, 14);
                }

                // strNote keeps the original HTML of the export note. The supplier branch below
                // puts it back into the "note on export" custom field.
                string strNote = null;
                if ((returnValue != null) && ((bool)returnValue.ExportNote))
                {
                    strNote = returnValue.ExportNoteComment;
                    returnValue.ExportNoteComment = common.Current.HtmlToPlainText(returnValue.ExportNoteComment);
                    // Custom fields are loaded only when ExportNote is set. Rich-text values
                    // containing "<p>" are flattened to plain text, and the same values, in order,
                    // fill plainText.
                    customFieldService srv = HttpContext.RequestServices.GetService(typeof(Atlas.ServiceContracts.IcustomFieldService)) as customFieldService;
                    returnValue.customFields = (System.Collections.Generic.List<customFieldsData>)await srv.getCustomFields(tenantId, (int)returnValue.Id, 4, User.Identity.Name);
                    System.Collections.Generic.List<string> plainText = new List<string>();
                    if (returnValue.customFields != null)
                        foreach (atlas.Models.customFieldsData cf in returnValue.customFields)
                        {
                            if (cf.fieldValue != null && cf.fieldValue.Contains("<p>"))
                                cf.fieldValue = common.Current.HtmlToPlainText(cf.fieldValue);
                            plainText.Add(cf.fieldValue);
                        }
                    returnValue.plainText = plainText;
                }
                // Suppliers who are not admins must belong to the record's org. Otherwise the
                // request is refused with 401 after the record has already been loaded.
                if (User.Claims.Where(x => x.Type == "IsSupplier").FirstOrDefault() != null)
                {
                    // Only the first role claim is compared with "admin". A supplier whose admin
                    // role is not the first role claim is treated as a non-admin.
                    if (User.Claims.Where(x => x.Type == ClaimTypes.Role).FirstOrDefault() == null || (User.Claims.Where(x => x.Type == ClaimTypes.Role).FirstOrDefault() != null && User.Claims.Where(x => x.Type == ClaimTypes.Role).FirstOrDefault().Value != "admin"))
                    {
                        var user = User.Claims.Where(x => x.Type == "UserDetails").FirstOrDefault();
                        if (user != null)
                        {
                            UserDetails item = JsonConvert.DeserializeObject<UserDetails>(user.Value);
                            if (await _context.UserOrgs.Where(x => x.OrgId == returnValue.OrgId && x.UserId == item.Id).FirstOrDefaultAsync() == null)
                            {
                                return StatusCode(401);
                            }
                            else if (returnValue.ExportNote == true && (returnValue.ExportRestriction == null || returnValue.ExportRestriction.ToLower().IndexOf("no access") > -1))
                            {
                                foreach (customFieldsData cf in returnValue.customFields)
                                {
                                    if (cf.fieldName.ToLower() == "note on export")
                                    {
                                        cf.fieldValue = strNote;
                                    }
                                }
                            }
                        }
                    }
                }

                // This counts the whole SupplyChainDueDiligences table, not just this record's
                // rows. The list is only replaced when that table is empty.
                if (_context.SupplyChainDueDiligences.Count() < 1)
                {
                    returnValue.SupplyChainDueDiligences = new List<supplyChainDueDiligence>();
                }
                if (returnValue.LastUpdatedBy != null)
                    returnValue.LastUpdatedBy.UserImage = "";
                // Only the first checked attachment is used to build the supplier attributes link.
                var attachment = await _context.SupplyChainAttachments.Where(sca => sca.SupplyChainId == returnValue.Id && sca.Checked).FirstOrDefaultAsync();
                if (attachment != null)
                {
                    returnValue.SupplierAttributesUrl = url.Replace("{ZipFileName}", attachment.AzureFilename);
                }
                // With an Org claim, suppliers are limited to that org. Regional suppliers are
                // added only when their countries include the record's delivery country. An Org
                // claim with an Id of zero or less gets 401.
                var org = User.Claims.Where(x => x.Type == "Org").FirstOrDefault();
                if (org != null)
                {
                    UserOrg userOrg = JsonConvert.DeserializeObject<UserOrg>(org.Value);
                    if (userOrg != null && userOrg.Id > 0)
                    {
                        returnValue.Suppliers = await _context.Suppliers.Where(s => s.OrgId == userOrg.Id && s.RestrictRegions == false).ToListAsync();
                        returnValue.Suppliers.AddRange(await _context.SupplierRegions.Where(s => s.OrgId == userOrg.Id && s.RestrictRegions == true && s.SupplierCountries.Contains(returnValue.DeliveryCountry)).ToListAsync());
                    }
                    else return StatusCode(401);
                }
                else
                {
                    // With no Org claim, suppliers from every org are listed under the same region
                    // rule.
                    returnValue.Suppliers = await _context.Suppliers.Where(s => s.RestrictRegions == false).ToListAsync();
                    returnValue.Suppliers.AddRange(await _context.SupplierRegions.Where(s => s.RestrictRegions == true && s.SupplierCountries.Contains(returnValue.DeliveryCountry)).ToListAsync());
                }
                returnValue.HasProductOverrides = _context.ContractComplianceSignoffs.Where(c => c.SupplyChainId == returnValue.Id).Count() > 0;
                // The weight is cached under "DueDiligenceWeight". If no setting row exists,
                // FirstOrDefault gives 0, and that 0 is what gets cached.
                returnValue.DueDiligenceWeight = await _settings.GetOrSetAsync<int>("DueDiligenceWeight", () => _context.SystemSettings.Where(w => w.Key == "DueDiligenceWeight").Select(w => w.WeightValue).FirstOrDefault());
                return returnValue;
            }
            // A missing or inaccessible record returns an empty object with 200, not 404.
            return new object { };
        }
        /// <summary>
        /// Finds records whose module-25 custom field exactly matches both name and value, sorted
        /// by title. Returns null, not an empty list, when nothing matches.
        /// </summary>
        public async Task<IEnumerable<SupplyChainViewModel>> GetSupplyChainsByField(string strFieldName, string strValue)
        {
            var permittedEntities = _rbacService.FindByUser<atlas.Models.SupplyChain>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var SupplyChains = await permittedEntities.AsNoTracking()
                .Join(_context.CustomFieldsData, sc => sc.Id, cfd => cfd.parentId, (sc, cfd) => new { sc, cfd })
                .Where(x => x.cfd.TenantsId == tenantId && x.cfd.fieldName == strFieldName && x.cfd.fieldValue == strValue && x.cfd.moduleId == 25)
                .OrderBy(x => x.sc.Title)
                .Select(x => x.sc)
                .ToListAsync();
            if (SupplyChains.Count > 0)
            {
                var mapSupplyChains = _mapper.Map<List<Atlas.ResponseModels.SupplyChainViewModel>>(SupplyChains);
                return mapSupplyChains;
            }
            return null;
        }
        public async Task<object> GetSupplyChainsByReport(string strReport)
        {
            var permittedEntities = _rbacService.FindByUser<atlas.Models.SupplyChain>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var SupplyChains = permittedEntities.Include(x => x.ContractOwner)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org).AsNoTracking().
                Where(t => t.TenantsId == tenantId);

            // Any other report name applies no status or date filter and no ordering, so it
            // returns every accessible tenant record.
            if (strReport == "Expired Contracts")
            {
                SupplyChains = SupplyChains.Where(t => t.Status == "Active" && t.EndDate < DateTime.Today).OrderBy(t => t.EndDate);
            }
            else if (strReport == "Expiring in 90 Days")
            {
                // Both bounds are inclusive and use today's date only. If today is Jan 1,
                // contracts ending Jan 1 through Apr 1 are included.
                SupplyChains = SupplyChains.Where(t => t.Status == "Active" && t.EndDate >= DateTime.Today && t.EndDate <= DateTime.Today.AddDays(90)).OrderBy(t => t.EndDate);
            }
            // ContractOwner is flattened to "Last, First" in the projection, so the Includes above
            // are not needed for these columns.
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
        public async Task<object> GetSupplyChainsByYear(int year, string dvar)
        {
            var permittedEntities = _rbacService.FindByUser<atlas.Models.SupplyChain>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var tenantSupplyChains = permittedEntities.Where(x => x.TenantsId == tenantId);
            BarChartStructure structure = new()
            {
                StackedDataSource = new List<BarChartData>(),
                BarChart = new List<BarChartValue>(),
                PieChart = new List<BarChartValue>()
            };
            // year == 1 selects month-by-month stacking on the valuation definition named by dvar.
            // Any value above 1 is treated as a calendar year. Zero or negative values return an
            // empty structure.
            if (year == 1)
            {
                string strColName;
                var dic = _context.DatavaluationDefinitions.Where(x => x.TenantsId == tenantId
                        && x.Id == Convert.ToInt32(dvar)).FirstOrDefault();
                if (dic != null)
                {
                    // Slashes are removed because the column key in AllNamedColumns is stored
                    // without them.
                    strColName = dic.Name.Replace("/", "");
                }
                else
                {
                    return null;
                }
                // Records are grouped by the month name matched on its first three letters and by
                // valuation value. Month.Order gives the sort position.
                var data = await tenantSupplyChains.GroupBy(x => new { Month = _context.Months.Where(y => y.Month.Substring(0, 3) == x.CreatedDate.Value.ToString("MMM")).FirstOrDefault(), KeyValue = x.DataValuation.AllNamedColumns[strColName] })
                       .Select(g => new
                       {
                           key = g.Key.KeyValue,
                           Id = g.Key.Month.Order,
                           Month = g.Key.Month.Month.Substring(0, 3)
                       }).ToListAsync();
                List<string> allMonths = new() { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
                List<string> valuations = new() { };
                foreach (var item in data.OrderBy(x => x.Id))
                {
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
                        // This runs one count query per group per month, so 12 queries for each
                        // group.
                        int count = tenantSupplyChains.Where(x => x.DataValuation.AllNamedColumns[strColName] == item.key && x.CreatedDate.Value.ToString("MMM") == month).Count();
                        stackedData.Data.Add(count);
                    }
                    structure.StackedDataSource.Add(stackedData);
                }
                structure.Category = allMonths;
                // The same key can appear in several month groups, so stack names are
                // de-duplicated. StackedDataSource is not de-duplicated and can hold repeated
                // series.
                structure.StackNames = valuations.Distinct().ToList();
            }
            else if (year > 1)
            {
                // Tenants with field 8 group that field's values by their display text. The join
                // matches fieldValue as the string form of a value Id.
                if (_customFieldService.TenantHasField(tenantId, 8))
                {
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
                        var firstDayOfMonth = new DateTime(year, 1, 1);
                        // The range covers Jan 1 to Dec 31 of the requested year, inclusive. The
                        // comparison uses the date only.
                        var lastDayOfMonth = new DateTime(year, 12, DateTime.DaysInMonth(year, 12));
                        // fieldDate is parsed with Convert.ToDateTime under the current culture.
                        monthly = monthly.Where(m => Convert.ToDateTime(m.fieldDate).Date >= firstDayOfMonth.Date && Convert.ToDateTime(m.fieldDate).Date <= lastDayOfMonth.Date).ToList();
                        structure.BarChart.Add(new BarChartValue()
                        {
                            Category = item.Datavaluation,
                            Value = monthly.Count(),
                            Color = "#1f77b4"
                        });
                        // The pie and bar series get identical counts and colour.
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
                    var dataValuation = _context.CustomFields.Where(cf => cf.FieldName == "Data Sensitivity/Valuation"
                            && cf.CustomFormId == (int)custom_field_module.suppplyChain
                            && cf.TenantsId == tenantId).FirstOrDefault();
                    var cfValues = await _context.CustomFieldValues.Where(v => v.CustomFieldId == dataValuation.Id).ToListAsync();
                    // The Id of the "Critical" value is used as the fieldId filter. This branch
                    // needs the "Data Sensitivity/Valuation" field and a "Critical" value to
                    // exist.
                    int id = Convert.ToInt32(cfValues.Where(cv => cv.Value == "Critical").FirstOrDefault().Id);
                    var SupplyChains = await _context.CustomFieldsData.Where(cfd => cfd.TenantsId == tenantId && cfd.moduleId == (int)custom_field_module.suppplyChain && cfd.fieldId == id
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
            return structure;
        }
    }
}
