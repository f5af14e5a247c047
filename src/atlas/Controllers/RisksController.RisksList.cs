/*
 * Builds one page of active, undeleted risks for a given kpiId, optionally narrowed by a
 * case-insensitive search, and returns the risks those rows point to through factorId, grouped by
 * frequency. The page is counted, ordered and fetched first. Its factorId values then drive five
 * further queries against the same risks table, one for each frequency. The ListView pairs the
 * grouped object with the count of matching source rows, not the count of grouped rows.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using HotChocolate;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using HotChocolate.Authorization;
using atlas.Services;
using MediatR;

namespace atlas.Controllers
{
    public partial class RisksController : Controller
    {
        /// <summary>
        /// NonAction keeps MVC from routing a request to this public method, so it is reached only
        /// when code calls it.
        /// </summary>
        [NonAction]
        public async Task<ListView<object>> GetRisksList(
            int intPage,
            int pageSize,
            int intId,
            string strSearch) 
        {
            // Soft-deleted and inactive rows are dropped here, so neither the total nor the page
            // ever includes them.
            var query = _context.risks.Where(
                 r => r.kpiId == intId
                 && r.deleted == false
                 && r.active == true
               );

            // A null, empty or whitespace-only search leaves the query unfiltered.
            if (!String.IsNullOrWhiteSpace(strSearch))
            {
                // Both sides are lowercased so the match ignores case. A row matches when the term
                // appears in either its description or its notes.
                strSearch = strSearch.ToLower();
                query = query.Where(k =>
                    k.description.ToLower().Contains(strSearch) ||
                    k.notes.ToLower().Contains(strSearch));
            }

            // Counting happens before Skip and Take, so total counts every matching row. For
            // example, it is 45 even when a page size of 20 returns only 20 rows.
            var total = await query.CountAsync();
            // intPage is 1-based: page 1 skips 0 rows, page 3 with pageSize 20 skips 40 and takes
            // rows 41 to 60. Rows are ordered by id before paging.
            var list = await query
                .OrderBy(r => r.id)
                .Skip((intPage - 1) * pageSize)
                .Take(pageSize)
                .ToListAsync();
            // Each group selects risks whose id equals the factorId of a row on this page and
            // whose frequencyId matches one frequency. The five queries run one after another.
            // These targets are not filtered on deleted, active or kpiId. An empty page yields
            // five empty lists. Monthly rows carry no factorId, unlike the other four groups.
            var vmTaskAssignedToObjectives = new
            {
                risksMonthly = (await _context.risks
                    .Where(r => list.Select(r => r.factorId).Contains(r.id) && r.frequencyId == (int)Frequencies.Monthly)
                    .Select(r => new
                    {
                        id = r.id,
                        severity = r.severity,
                        description = r.description,
                        formDate = r.formDate,

                    }).ToListAsync()),
                risksWeekly = (await _context.risks
                    .Where(r => list.Select(r => r.factorId).Contains(r.id) && r.frequencyId == (int)Frequencies.Weekly)
                    .Select(r => new
                    {
                        id = r.id,
                        factorId = r.factorId,
                        severity = r.severity,
                        description = r.description,
                        formDate = r.formDate
                    }).ToListAsync()),

                risksDaily = (await _context.risks
                    .Where(r => list.Select(r => r.factorId).Contains(r.id) && r.frequencyId == (int)Frequencies.Daily)
                    .Select(r => new
                    {
                        id = r.id,
                        factorId = r.factorId,
                        severity = r.severity,
                        description = r.description,
                        formDate = r.formDate
                    }).ToListAsync()),

                risksQuarterly = (await _context.risks
                    .Where(r => list.Select(r => r.factorId).Contains(r.id) && r.frequencyId == (int)Frequencies.Quarterly)
                    .Select(r => new
                    {
                        id = r.id,
                        factorId = r.factorId,
                        severity = r.severity,
                        description = r.description,
                        formDate = r.formDate
                    }).ToListAsync()),

                risksYearly = (await _context.risks
                    .Where(r => list.Select(r => r.factorId).Contains(r.id) && r.frequencyId == (int)Frequencies.Yearly)
                    .Select(r => new
                    {
                        id = r.id,
                        factorId = r.factorId,
                        severity = r.severity,
                        description = r.description,
                        formDate = r.formDate
                    }).ToListAsync()),
            };

            return new ListView<object>(vmTaskAssignedToObjectives, total);
        }
    }
}
