namespace Atlas.Models.Contracts
{
    /// <summary>
    /// Marks a record whose Status changes are published (Events/EventInterceptor).
    /// </summary>
    public interface IEmitStatusEvent
    {
    }
}
