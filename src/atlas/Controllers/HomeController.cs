using Microsoft.AspNetCore.Mvc;

namespace Atlas.Controllers;

/// <summary>
/// MVC controller for rendering home page and error page content.
/// </summary>
public class HomeController : Controller
{
    /// <summary>
    /// Renders a landing page.
    /// </summary>
    public IActionResult Index()
    {
        return View();
    }

    /// <summary>
    /// Renders an error page.
    /// </summary>
    public IActionResult Error()
    {
        return View();
    }
}
