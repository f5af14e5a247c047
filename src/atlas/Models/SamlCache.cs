namespace atlas.Models
{
    public partial class SamlCache
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
