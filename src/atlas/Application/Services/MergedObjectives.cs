/*
 * A plain data holder with no behavior. It joins an implementation's status and responsibility
 * details with its objective and security control identifiers into one flat record.
 */
namespace Atlas.Application.Services;

public class MergedObjectives 
{
    public int Id { get; set; }
    public string Status { get; set; }
    public string Responsibility { get; set; }
    public string CustomerResponsibility { get; set; }
    public int ImplementationId { get; set; }
    public int ObjectiveId { get; set; }
    public string ObjectiveName { get; set; }
    public string ObjectiveOtherId { get; set; }
    public int ObjectiveSecurityControlId { get; set; }
    public string ControlId { get; set; }
    public string ControlOtherId { get; set; }
}
