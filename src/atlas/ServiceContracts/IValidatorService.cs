namespace Atlas.ServiceContracts;


/// <summary>
/// Resolves the tenant context of a parent before access is granted.
/// </summary>
public interface IValidatorService
{
    /// <summary>
    /// Resolve the tenant context of the requested resource.
    /// A module can exist as a root, and thus not having a parent.
    /// </summary>
    /// <param name="parentId">Id of the parent module to fetch.</param>
    /// <param name="parentModule">Module name to fetch.</param>
    string ValidateParent(int parentId, string parentModule);
}
