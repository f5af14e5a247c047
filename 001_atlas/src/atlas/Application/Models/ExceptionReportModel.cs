/*
 * A class with no fields or properties of its own.
 */
namespace Atlas.Application.Models
{
    public class ExceptionReportModel
    {

    }
}
