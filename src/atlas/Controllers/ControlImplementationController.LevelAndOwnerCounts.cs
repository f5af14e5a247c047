/*
 * Counts control implementation rows by practice level or by owning user and returns each result
 * as a list of label and Total in an OK response. Each method runs one grouped query through the
 * shared data repository. NonAction keeps routing from exposing them, so other code must call
 * them.
 */
using System.Data;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Authorization;
using atlas.Models;
using atlas.ViewModels;
using Microsoft.Data.SqlClient;

namespace atlas.Controllers;

public partial class ControlImplementationController : Controller
{
    [NonAction]
    public async Task<IActionResult> AvgPracDateByLevel(int intId)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);
        // Counts rows for one control per practice level. Sorting ascending and then taking 10
        // keeps the ten levels with the fewest rows, not the most.
        var counts = await _dataRepository.Read<controlImplementation>(null)
                                       .Where(t => t.ControlID == intId)
                                       .GroupBy(t => new { t.PracticeLevel })
                                       .Select(t => new { t.Key.PracticeLevel, Total = t.Count() })
                                       .OrderBy(t => t.Total)
                                       .Take(10)
                                       .ToListAsync();
        return Ok(counts);
    }
    [NonAction]
    public async Task<IActionResult> AdeptsByParentId(int intId)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);
        // The inner join drops any implementation whose owner id matches no user. Grouping by name
        // merges different users who share a last and first name, so two "Lee, Ana" owners with 3
        // and 2 rows give one entry with Total 5.
        var counts = await _dataRepository.Read<controlImplementation>(null)
            .Join(_dataRepository.AccessUsers(), e => e.ControlOwnerId, b => b.Id,
                (e, b) => new { e, b })
                .Where(row => row.e.ParentId == intId)
            .Where(row => row.e.ParentModule == "securityplans")
                .GroupBy(row => new { row.b.LastName, row.b.FirstName }, row => row.b)
                .Select(g => new { Name = g.Key.LastName + ", " + g.Key.FirstName, Total = g.Count() })
                .OrderBy(t => t.Total)
                .Take(20)
                .ToListAsync();
        return Ok(counts);
    }
    [NonAction]
    public async Task<IActionResult> AdeptsByControlId(int intId)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);
        // Counts owners the same way as the parent-id query, but filters only on control id, with
        // no module check.
        var counts = await _dataRepository.Read<controlImplementation>(null)
            .Join(_dataRepository.AccessUsers(), e => e.ControlOwnerId, b => b.Id,
                (e, b) => new { e, b })
                .Where(row => row.e.ControlID == intId)
                .GroupBy(row => new { row.b.LastName, row.b.FirstName }, row => row.b)
                .Select(g => new { Name = g.Key.LastName + ", " + g.Key.FirstName, Total = g.Count() })
                .OrderBy(t => t.Total)
                .Take(20)
                .ToListAsync();
        return Ok(counts);
    }
}
