namespace Atlas.Models
{
    public partial class TagsMapping
    {
        public int Id { get; set; }
    }
}
