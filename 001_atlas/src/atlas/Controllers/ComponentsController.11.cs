using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace atlas.Controllers;

[Authorize]
[Route("/api/components")]
public partial class ComponentsController : Controller
{
}
