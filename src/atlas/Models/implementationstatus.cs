namespace atlas.Models
{
    public partial class implementationstatus
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string Name { get; set; }
    }
}
