namespace atlas.Models
{
    public partial class pushNotification
    {
        public int Id { get; set; }
    }
}
