namespace Atlas.Application.Models
{
    public class EmailCreateModel
    {
        public string Body { get; set; }
        public string CC { get; set; }
        public string EmailSenderId { get; set; }
        public string From { get; set; }
        public bool IsPublic { get; set; }
        public string Subject { get; set; }
        public string To { get; set; }
    }
}
