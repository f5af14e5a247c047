using atlas.Models;

namespace Atlas.Application.Services;

/// <summary>
/// Builds the flat MergedObjectives row from an implementation objective whose objective and
/// that objective's control are loaded.
/// </summary>
public static class MergedObjectivesExtensions
{
    public static MergedObjectives ToMergedObjective(this ImplementationObjectives implementationObjective)
    {
        var objective = implementationObjective.Objective;
        return new MergedObjectives
        {
            Id = implementationObjective.Id,
            Status = implementationObjective.Status,
            Responsibility = implementationObjective.Responsibility,
            CustomerResponsibility = implementationObjective.CustomerResponsibility,
            ImplementationId = implementationObjective.ImplementationId,
            ObjectiveId = implementationObjective.ObjectiveId ?? 0,
            ObjectiveName = objective?.Name,
            ObjectiveOtherId = objective?.OtherId,
            ObjectiveSecurityControlId = objective?.SecurityControlId ?? 0,
            ControlId = objective?.Control?.ControlId,
            ControlOtherId = objective?.Control?.OtherId
        };
    }
}
