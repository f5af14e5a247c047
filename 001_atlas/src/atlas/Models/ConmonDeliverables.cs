namespace atlas.Models
{
    public partial class ConmonDeliverables
    {
        public int Id { get; set; }
    }
}
