namespace Atlas.Models.Contracts
{
    /// <summary>
    /// A record whose delete only flags the row (Repositories/SoftDeleteInterceptor).
    /// </summary>
    public interface ISoftDelete
    {
        bool IsDeleted { get; set; }

        DateTimeOffset? DeletedAt { get; set; }

        string DeletedById { get; set; }
    }
}
