namespace atlas.Models
{
    public partial class controlServiceControlCategoryMap
    {
        public int Id { get; set; }
    }
}
