namespace atlas.Models
{
    public partial class ClassifiedRecords
    {
        public int Id { get; set; }
    }
}
