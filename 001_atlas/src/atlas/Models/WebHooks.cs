namespace atlas.Models
{
    public partial class WebHooks
    {
        public int Id { get; set; }
    }
}
