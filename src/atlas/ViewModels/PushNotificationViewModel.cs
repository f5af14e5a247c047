namespace atlas.ViewModels
{
    public class PushNotificationViewModel
    {
        public int Id { get; set; }
        public string Message { get; set; }
        public int ParentId { get; set; }
        public string NotificationType { get; set; }
        public string ParentModule { get; set; }
        public string Link { get; set; }
        public bool Read { get; set; }
        public string UserId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
    }
}
