namespace Atlas.Application.Models
{
    public class WebhookBaseModel
    {
        public string EndPointUrl { get; set; }
        public string EventTopic { get; set; }
    }
}
