namespace Atlas.Application.Models
{
    public class PushNotificationCreateModel
    {
        public string Link { get; set; }
        public string Message { get; set; }
        public string NotificationType { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public bool Read { get; set; }
        public string UserId { get; set; }
    }
}
