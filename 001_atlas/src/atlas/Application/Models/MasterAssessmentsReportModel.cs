/*
 * No properties or fields; an instance of it carries no data.
 */
namespace Atlas.Application.Models
{
    public class MasterAssessmentsReportModel
    {

    }
}
