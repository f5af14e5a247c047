namespace Atlas.Entities.EntityContracts
{
    /// <summary>
    /// A record that can sit under a parent record of another module and take its visibility
    /// (Repositories/EntityCrudInterceptor).
    /// </summary>
    public interface IAccessPermissions
    {
        int Id { get; set; }

        bool IsPublic { get; set; }

        int ParentId { get; set; }

        string ParentModule { get; set; }
    }
}
