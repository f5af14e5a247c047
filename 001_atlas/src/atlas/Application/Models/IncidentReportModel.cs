/*
 * Empty class body; no fields or properties are declared.
 */
namespace Atlas.Application.Models
{
    public class IncidentReportModel
    {

    }
}
