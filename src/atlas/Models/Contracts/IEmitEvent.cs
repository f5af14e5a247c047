namespace Atlas.Models.Contracts
{
    /// <summary>
    /// Marks a record whose creation, update and delete are published (Events/EventInterceptor).
    /// </summary>
    public interface IEmitEvent
    {
    }
}
