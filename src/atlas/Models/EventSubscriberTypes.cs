namespace atlas.Models
{
    /// <summary>
    /// The kinds of subscriber an event topic can have (EventSubscribers.SubscriberType).
    /// </summary>
    public static class EventSubscriberTypes
    {
        public const string WEBHOOK = "WEBHOOK";
    }
}
