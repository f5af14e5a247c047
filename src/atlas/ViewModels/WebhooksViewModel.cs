namespace atlas.ViewModels
{
    public class WebhooksViewModel
    {
        public int Id { get; set; }
        public string EventTopic { get; set; }
        public string EndPointUrl { get; set; }
        public string AccessKey { get; set; }
        public bool PostEvent { get; set; }
        public bool RetryOnFail { get; set; }
        public int MaxRetries { get; set; }
        public bool IsActive { get; set; }
        public string CustomPayload { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
