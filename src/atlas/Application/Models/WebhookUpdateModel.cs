namespace Atlas.Application.Models
{
    public class WebhookUpdateModel : WebhookBaseModel
    {
        public string AccessKey { get; set; }
        public string CustomPayload { get; set; }
        public int Id { get; set; }
        public bool IsActive { get; set; }
        public int MaxRetries { get; set; }
        public bool PostEvent { get; set; }
        public bool RetryOnFail { get; set; }
    }
}
