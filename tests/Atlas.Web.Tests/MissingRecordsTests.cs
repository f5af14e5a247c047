using atlas.Controllers;
using Microsoft.AspNetCore.Mvc;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Detail views through the program's controllers on SQLite: asked for a component or a control
/// implementation that doesn't exist, they answer not found.
/// </summary>
public class MissingRecordsTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

    [Fact]
    public async Task A_missing_component_or_control_implementation_is_not_found()
    {
        Assert.IsType<NotFoundResult>(await _program.Controller<ComponentsController>().Single(7));
        Assert.IsType<NotFoundResult>(await _program.Controller<ControlImplementationController>().GetControlImplementationDetailsAsync(7));
    }
}
