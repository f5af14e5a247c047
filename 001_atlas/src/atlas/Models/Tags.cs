namespace Atlas.Models
{
    public partial class Tags
    {
        public int Id { get; set; }
    }
}
