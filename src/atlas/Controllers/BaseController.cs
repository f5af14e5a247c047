using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Net.Mime;

namespace Atlas.Controllers
{
    /// <summary>
    /// Base class for all API Controllers to extend.
    /// </summary>
    public class BaseController : Controller
    {
        /// <summary>
        /// Provides an ASP.NET Core HTTP response with a
        /// status code of 424 which indicates a failed dependency
        /// between HTTP requests to other applications.
        /// </summary>
        /// <param name="errorString"></param>
        /// <returns></returns>
        protected ObjectResult FailedDependency(string errorString)
        {
            return StatusCode(StatusCodes.Status424FailedDependency, errorString);
        }
    }
}
