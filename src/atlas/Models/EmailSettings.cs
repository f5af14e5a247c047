namespace atlas.Models
{
    public partial class EmailSettings
    {
        public int Id { get; set; }
        public string APN { get; set; }
        public string SenderName { get; set; }
        public string Sender { get; set; }
        public string RecipientOnError { get; set; }
    }
}
