namespace Atlas.Application.Models
{
    public class UcfApiKeyValidationModel
    {
        public DateTime SubscriptionExpires { get; set; }
    }
}
