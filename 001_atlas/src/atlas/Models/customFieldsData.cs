namespace atlas.Models
{
    public partial class customFieldsData
    {
        public int Id { get; set; }
    }
}
