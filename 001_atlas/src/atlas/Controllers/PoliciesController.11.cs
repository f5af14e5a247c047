using Microsoft.AspNetCore.Mvc;

namespace atlas.Controllers
{
    public sealed partial class PoliciesController : Controller
    {
    }
}
