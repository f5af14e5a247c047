namespace atlas.Models
{
    public partial class Email
    {
        public int Id { get; set; }
    }
}
