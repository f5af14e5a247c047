namespace atlas.Models
{
    public partial class customFields
    {
        public int Id { get; set; }
    }
}
