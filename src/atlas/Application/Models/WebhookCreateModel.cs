namespace Atlas.Application.Models
{
    public class WebhookCreateModel
    {
        public string AccessKey { get; set; }
        public string CustomPayload { get; set; }
        public string EndPointUrl { get; set; }
        public string EventTopic { get; set; }
        public bool IsActive { get; set; }
        public int MaxRetries { get; set; }
        public bool PostEvent { get; set; }
        public bool RetryOnFail { get; set; }
    }
}
