using Atlas.RepositoryContracts;
using Atlas.RequestModels;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        [HttpGet("/api/controlImplementation/getSCListByPlan/{intSecurityPlan}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetScListByPlan(int intSecurityPlan)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var controlImplementations = new List<ControlType>();
            var controlImplementation = await _controlImplementationService.GetScListByPlan(intSecurityPlan);
            controlImplementations = controlImplementation;
            if (controlImplementations == null || !controlImplementations.Any())
            {
                return Ok(null);
            }
            return Ok(controlImplementations);
        }

        [HttpGet("/api/controlImplementation/getInheritanceListByPlan/{intSecurityPlan}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetInheritanceListByPlan(int intSecurityPlan)
        {
            Data ls = new();

            var dbControls = await _dataRepository.Query(s =>
                s.Include(b => b.Control)
                    .Include(c => c.ParentControl).ThenInclude(a => a.ControlImplementations)
                    .Include(c => c.Control).ThenInclude(a => a.ControlImplementations))
                    .Where(t => t.SecurityPlanId == intSecurityPlan).ToListAsync();

            foreach (SecurityPlansControl spc in dbControls)
            {
                var controlimplementationpolicies1 = _dataRepository
                    .Query(s => s.Include(ci => ci.ControlImplementations))
                    .Where(s => s.ControlId == spc.ControlId).SelectMany(b => b.ControlImplementations)
                        .Where(t => t.ParentModule == "securityplans" && t.Archived == false)
                    .SelectMany(b => b.ControlImplementationPolicies);

                foreach (ControlImplementationPolicy cip in controlimplementationpolicies1)
                {
                    ls.Inheritance.Add(new Inheritance()
                    {
                        InstitutionID = intSecurityPlan,  //a hack to use an empty, named property for the security plan Id
                        ID = cip.ControlImplementationId,
                        ImplementationStatusColor = spc.Control.ControlImplementations.FirstOrDefault().Status,
                        Phone = spc.Control.ControlImplementations.FirstOrDefault().CoImplementedById,
                        Email = spc.Control.ControlImplementations.FirstOrDefault().CoSecurityControlProvider,
                        ControlID = spc.ControlId,
                        ControlTitle = spc.Control.Title,
                        CreationDateTime = spc.Control.DateCreated,
                        LastModifyingDateTime = spc.Control.DateModified,
                        LastModifierUsername = ""
                    });
                }
                //add the mapped controls (controls that havent been assessed in the past 60 days)

                var acontrolImplementations = _dataRepository
                    .Query(s => s.Include(bb => bb.ControlImplementations))
                    .Where(t => t.ControlId == spc.ParentControlId)
                    .SelectMany(t => t.ControlImplementations);

                var controlImplementations = await acontrolImplementations
                    .Where(t => t.DateLastAssessed > DateTime.Now.AddDays(-60) || t.Archived == true)
                    .ToListAsync();

                if (controlImplementations.Count <= 0)
                    ls.Inheritance.Add(new Inheritance()
                    {
                        InstitutionID = intSecurityPlan,  //a hack to use an empty, named property for the security plan Id
                        ID = 99999999,
                        ImplementationStatusColor = 999,
                        Phone = 9999999,
                        Email = "xxx.xxx.xxx",
                        ControlID = spc.ParentControlId,
                        ControlTitle = "Mapped control needs assessed",
                        CreationDateTime = null,
                        LastModifyingDateTime = null,
                        LastModifierUsername = ""
                    });
            }
            return Ok(ls);
        }

        // getListByComponent
        [HttpGet("/api/controlImplementation/getSCListByComponent/{intComponent}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetScListByComponent(int intComponent)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var controlImplementations = new List<ControlType>();
            var controlImplementation = await _controlImplementationService.GetScListByComponent(intComponent);
            controlImplementations = controlImplementation;
            if (controlImplementations == null || !controlImplementations.Any())
            {
                return Ok(null);
            }
            return Ok(controlImplementations);
        }

        //drillDownControlsByComplianceRollupId 
        [HttpPost("/api/controlImplementation/drillDownControlsByComplianceRollupId/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true, Duration = 0)]
        public async Task<ActionResult<ListView<ControlImplementationDrilldownData>>> DrillDownControlsByComplianceRollupId(int intId, [FromBody] SearchModel s)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var ret = await _controlImplementationService.DrillDownControlsByComplianceRollupId(intId, s);
                return Ok(ret);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ControlImplementationController.DrillDownControlsByComplianceRollupId");
                return BadRequest(e.Message);
            }
        }

        [HttpGet("export/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> Export([FromServices] IRbacService rbacService, int intId)
        {
            if (await rbacService.IsAdmin())
            {
                ControlImplementation c = await _dataRepository.FindLazy<ControlImplementation>(intId);
                var z = c.GetQueryArtifacts();
                if (z.EntityDto == null)
                {
                    return Ok(null);
                }
                string json = FormatJsonData(z.EntityDto);

                byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(json);
                MemoryStream stream = new MemoryStream(byteArray);
                return File(stream, MimeDictionary.GetMimeType("json"), "implementation-" + intId + ".json");
            }

            return BadRequest("Forbidden Request");

        }

        //GetDateLastAssessedByParent
        [HttpGet("/api/controlImplementation/getDateLastAssessedByParent/{intRecord}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetDateLastAssessedByParent(int intRecord)
        {

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var dbItems = await _dataRepository.Read<controlImplementation>()
                .Where(t => t.ParentId == intRecord && t.ParentModule == "securityplans").ToListAsync();

            var groupedItems = dbItems
                .GroupBy(a => new { month = Convert.ToDateTime(a.DateLastAssessed).Month, year = Convert.ToDateTime(a.DateLastAssessed).Year })
                .Select(r => new { Month = r.Key.month, Year = r.Key.year, count = r.Count() })
                .OrderBy(t => t.Year).ThenBy(t => t.Month).ToList();

            return Ok(groupedItems);


        }

        //GetDateLastAssessedByParentAndModule
        [HttpGet("/api/controlImplementation/getDateLastAssessedByParentAndModule/{strModule}/{intRecord}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetDateLastAssessedByParentAndModule(int intRecord, string strModule)
        {

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var dbItems = await _dataRepository.Read<controlImplementation>()
                .Where(t => t.ParentId == intRecord && t.ParentModule == strModule).ToListAsync();

            var groupedItems = dbItems
                .GroupBy(a => new { month = Convert.ToDateTime(a.DateLastAssessed).Month, year = Convert.ToDateTime(a.DateLastAssessed).Year })
                .Select(r => new { Month = r.Key.month, Year = r.Key.year, count = r.Count() })
                .OrderBy(t => t.Year).ThenBy(t => t.Month).ToList();

            return Ok(groupedItems);


        }


        //GetDateLastAssessedForAllAssets
        [HttpGet("/api/controlImplementation/getDateLastAssessedForAllAssets/{intRecord}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetDateLastAssessedForAllAssets(int intRecord)
        {
            var   retLst = new List<object>();
            return Ok(retLst);


        }

        //GetDateLastAssessedByControl
        [HttpGet("/api/controlImplementation/getDateLastAssessedByControl/{intControl}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetDateLastAssessedByControl(int intControl)
        {

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var dbItems = await _dataRepository.Read<controlImplementation>()
                .Where(t => t.ControlID == intControl).ToListAsync();

            var groupedItems = dbItems
                .GroupBy(a => new { month = Convert.ToDateTime(a.DateLastAssessed).Month, year = Convert.ToDateTime(a.DateLastAssessed).Year })
                .Select(r => new { Month = r.Key.month, Year = r.Key.year, count = r.Count() })
                .OrderBy(t => t.Year).ThenBy(t => t.Month).ToList();

            return Ok(groupedItems);


        }
    }
}
