namespace atlas.Models
{
    public partial class QueryParameter
    {
        public int Id { get; set; }
        public int ParentQueryId { get; set; }
        public bool IsCustom { get; set; }
    }
}
