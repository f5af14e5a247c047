namespace atlas.Models
{
    public partial class dashboardWidgets
    {
        public int Id { get; set; }
    }
}
