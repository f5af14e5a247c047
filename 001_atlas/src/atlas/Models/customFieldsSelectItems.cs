namespace atlas.Models
{
    public partial class customFieldsSelectItems
    {
        public int Id { get; set; }
    }
}
