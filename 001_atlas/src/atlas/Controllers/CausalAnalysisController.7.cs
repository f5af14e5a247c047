using Atlas.ServiceContracts;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace atlas.Controllers
{
    public partial class CausalAnalysisController : Controller
    {
    }
}
