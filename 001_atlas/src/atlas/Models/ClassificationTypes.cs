namespace atlas.Models
{
    public partial class ClassificationTypes
    {
        public int Id { get; set; }
    }
}
