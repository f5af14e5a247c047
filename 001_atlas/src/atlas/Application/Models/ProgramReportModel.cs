/*
 * No properties are declared; the class has an empty body.
 */
namespace Atlas.Application.Models
{
    public class ProgramReportModel
    {

    }
}
