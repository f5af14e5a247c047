/*
 * Puts the changes API controller under /api/changes and requires an authenticated user.
 */
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/changes")]
    public class ChangesController : Controller
    {
    }
}
