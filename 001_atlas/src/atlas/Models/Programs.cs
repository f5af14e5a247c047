namespace Atlas.Models
{
    public partial class Programs
    {
        public int Id { get; set; }
    }
}
