namespace atlas.Models
{
    public partial class atlasUserData
    {
        public int Id { get; set; }
    }
}
