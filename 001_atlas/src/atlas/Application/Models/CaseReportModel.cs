/*
 * An empty class; its instances carry nothing.
 */
namespace Atlas.Application.Models
{
    public class CaseReportModel
    {

    }
}
