namespace atlas.Models
{
    /// <summary>
    /// A topic events are published under (Events/eventtopics.json, read by StaticDataService): the
    /// topic name the interceptor builds, its group, its kind and what it announces.
    /// </summary>
    public class EventTopics
    {
        public string Topic { get; set; }
        public string TopicGroup { get; set; }
        public string TopicType { get; set; }
        public string TopicDescription { get; set; }
    }
}
