/*
 * Finds control implementations on the assets mapped to one component, keeping only those where
 * the column chosen by strField equals strValue. It loads the asset ids first, then runs one query
 * per asset, restricted to ParentModule "assets". Each query returns the assessment date and
 * result, status, control id, the owner's display name and avatar. The three branches share this
 * shape and differ only in the filtered column and in how rows are collected.
 */
using atlas.Models;
using atlas.Services;
using atlas.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        /// <summary>
        /// componentId selects the asset mappings, while strField must be exactly
        /// lastAssessmentResult, status or owner, compared case-sensitively.
        /// </summary>
        [HttpGet("owner")]
        public async Task<IActionResult> GetOwnersAsync(int componentId, string strValue, string strField)
        {
            // Rejects the request when model binding failed, for example when componentId cannot
            // be parsed as an int.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Only asset ids are read here, so a component with no mappings gives an empty array
            // from any matching branch.
            var assets = await _dataRepository.Read<AssetMappings>()
                .Where(am => am.ComponentId == componentId)
                .Select(am => am.AssetId).ToListAsync();
            // Typed as object so a branch can add either whole per-asset lists or single rows.
            var returnData = new List<object>();

            if (strField == "lastAssessmentResult")
            {
                foreach (var asset in assets)
                {
                    // The owner name is built in the projection as LastName, comma and space, then
                    // FirstName.
                    var ci = _dataRepository.Read<controlImplementation>()
                        .Where(x => x.ParentId == asset && x.ParentModule == "assets")
                        .Where(x => x.LastAssessmentResult == strValue)
                        .Select(r => new
                        {
                            r.DateLastAssessed,
                            r.LastAssessmentResult,
                            r.Status,
                            ControlId = r.ControlID,
                            ControlOwner = r.ControlOwner.LastName + ", " + r.ControlOwner.FirstName,
                            AvatarUrl = r.ControlOwner.Avatar
                        });
                    var ls = await ci
                        .ToListAsync();

                    // Assets without matches add nothing, and each other asset adds its whole
                    // list, so the response is an array of per-asset arrays.
                    if (ls.Count > 0)
                    {
                        returnData.Add(ls);
                    }
                }
                return Ok(returnData);
            }
            else if (strField == "status")
            {
                foreach (var asset in assets)
                {
                    var ci = _dataRepository.Read<controlImplementation>()
                        .Where(x => x.ParentId == asset && x.ParentModule == "assets")
                        .Where(x => x.Status == strValue)
                        .Select(r => new
                        {
                            r.DateLastAssessed,
                            r.LastAssessmentResult,
                            r.Status,
                            ControlId = r.ControlID,
                            ControlOwner = r.ControlOwner.LastName + ", " + r.ControlOwner.FirstName,
                            AvatarUrl = r.ControlOwner.Avatar
                        });
                    var ls = await ci
                        .ToListAsync();

                    // Here rows are added one at a time, so the response is a single flat array
                    // across all assets.
                    if (ls.Count > 0)
                    {
                        foreach (var l in ls)
                        {
                            returnData.Add(l);
                        }
                    }
                }
                return Ok(returnData);
            }
            else if (strField == "owner")
            {
                foreach (var asset in assets)
                {
                    // ControlOwnerId is compared with strValue as a string.
                    var ci = _dataRepository.Read<controlImplementation>()
                        .Where(x => x.ParentId == asset && x.ParentModule == "assets")
                        .Where(x => x.ControlOwnerId == strValue)
                        .Select(r => new
                        {
                            r.DateLastAssessed,
                            r.LastAssessmentResult,
                            r.Status,
                            ControlId = r.ControlID,
                            ControlOwner = r.ControlOwner.LastName + ", " + r.ControlOwner.FirstName,
                            AvatarUrl = r.ControlOwner.Avatar
                        });
                    var l = await ci
                        .ToListAsync();

                    // As in the first branch, each asset with matches adds one nested list.
                    if (l.Count > 0)
                    {
                        returnData.Add(l);
                    }
                }
                return Ok(returnData);
            }

            // Reached only when strField names none of the three handled fields.
            return null;
        }
    }
}
