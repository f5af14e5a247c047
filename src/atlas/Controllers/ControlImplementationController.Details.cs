/*
 * Serves a GET endpoint that returns one control implementation, with its control, owner and
 * system role, plus the risks, exceptions, issues and assessments whose ParentId matches it. It
 * runs two queries for the same id: one loads the implementation with its includes, and one
 * projects the related child lists, whose result decides not-found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Atlas.RequestModels;
using AutoMapper;
using System.Security.Claims;
using Atlas.ResponseModels;
using System.ComponentModel.DataAnnotations;
using atlas.ViewModels;

namespace atlas.Controllers
{
	public partial class ControlImplementationController : Controller
    {
		[HttpGet("details/{intId}")]
		public async Task<IActionResult> GetControlImplementationDetailsAsync(int intId)
		{
			if (!ModelState.IsValid)
			{
				return BadRequest(ModelState);
			}

			// Only builds the query; nothing runs against the database until FirstOrDefaultAsync
			// below.
			var baseInclude = _dataRepository.Read<controlImplementation>()
				.Include(x => x.Control)
				.Include(x => x.ControlOwner)
				.Include(x => x.SystemRole)
			;

			var implementation = await baseInclude
				.Where(x => x.Id == intId)
				.FirstOrDefaultAsync();

			// These stay unexecuted queryables so EF Core can translate the child lookups inside
			// the projection below.
			var dbR = _dataRepository.Read<risks>();
			var dbE = _dataRepository.Read<exceptions>();
			var dbI = _dataRepository.Read<issues>();
			var dbA = _dataRepository.Read<assessments>();

			var related = await _dataRepository.Read<controlImplementation>()
				.Where(c => c.Id == intId)
				.Select(c => new
				{
					c,
					related = new
					{
						Control = c,
						Risks = dbR.Where(r => r.ParentId == c.Id && r.ParentModule == "controls").ToList(),
						Exceptions = dbE.Where(r => r.ParentId == c.Id).ToList(),
						Issues = dbI.Where(r => r.ParentId == c.Id && r.ParentModule == "controls").ToList(),
						Assessments = dbA.Where(r => r.ParentId == c.Id && r.ParentModule == "controls").ToList()
					}
				})
				.Select(h => h.related)
				.FirstOrDefaultAsync();

			// An unknown id yields null here, so the endpoint returns 404 rather than an array of
			// empty lists.
			if (related == null)
			{
				return NotFound();
			}

			// Map primary and include properties to response objects (structures used to return query results to the caller)
			var data = _mapper.Map<ControlImplementationViewModel>(implementation);
			var riskList = _mapper.Map<List<RiskViewModel>>(related.Risks);
			var exceptionList = _mapper.Map<List<ExceptionViewModel>>(related.Exceptions);
			var issueList = _mapper.Map<List<IssueResponseModel>>(related.Issues);
            var assessmentList = _mapper.Map<List<AssessmentViewModel>>(related.Assessments);


            // The response is a positional JSON array, so reordering it changes what each index
            // holds.
            object[] bits = { data, riskList, exceptionList, issueList, assessmentList };

            return Ok(bits);
		}
	}
}
