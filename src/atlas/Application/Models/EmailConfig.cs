namespace Atlas.Application.Models
{
    public class EmailConfig
    {
        public string AuthenticationMethod { get; set; }
        public string EmailAddress { get; set; }
        public string EmailPassword { get; set; }
        public int EmailPort { get; set; }
        public string EmailTemplate { get; set; }
        public bool EnableSsl { get; set; }
        public string ReplyEmail { get; set; }
        public string SmtpServer { get; set; }
    }
}
