namespace Atlas.Graphql;

/// <summary>
/// Attribute to signify a type will have RBAC enforced
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Parameter)]
public class RbacEnforcedAttribute : Attribute
{
}
