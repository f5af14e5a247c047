/*
 * Declares no members; instances carry no data of their own.
 */
namespace Atlas.Application.Models
{
    public class EvidenceReportModel
    {

    }
}
