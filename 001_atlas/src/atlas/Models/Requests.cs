namespace Atlas.Models
{
    public partial class Requests
    {
        public int Id { get; set; }
    }
}
