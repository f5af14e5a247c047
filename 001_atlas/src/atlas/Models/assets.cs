namespace Atlas.Models
{
    public partial class assets
    {
        public int Id { get; set; }
    }
}
