/*
 * An empty class; its instances hold no data.
 */
namespace Atlas.Application.Models
{
    public class ControlImplementationReportModel
    {

    }
}
