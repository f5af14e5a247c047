namespace atlas.Models
{
    public partial class CategorizationInstance
    {
        public int Id { get; set; }
    }
}
