namespace atlas.Models
{
    public partial class DatabaseVirtualLock
    {
        public int Id { get; set; }
    }
}
