namespace Atlas.Models
{
    public partial class EntityBase
    {
        public int Id { get; set; }
    }
}
