namespace Atlas.Models
{
    public partial class Module
    {
        public int Id { get; set; }
    }
}
