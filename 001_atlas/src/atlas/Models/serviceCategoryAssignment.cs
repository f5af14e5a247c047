namespace atlas.Models
{
    public partial class serviceCategoryAssignment
    {
        public int Id { get; set; }
    }
}
