namespace atlas.Models
{
    public partial class ServiceAccount
    {
        public int Id { get; set; }
    }
}
