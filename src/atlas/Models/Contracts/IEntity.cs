namespace Atlas.Models.Contracts
{
    /// <summary>
    /// A record the repositories can serve: keyed by Id, owned by a tenant, and readable by its
    /// creator, by everyone when public, or through the rbac entries of its module.
    /// </summary>
    public interface IEntity
    {
        int Id { get; set; }

        int TenantsId { get; set; }

        string CreatedById { get; set; }

        bool IsPublic { get; set; }

        DateTime DateCreated { get; set; }
    }
}
