namespace atlas.Models
{
    public partial class attachment
    {
        public int Id { get; set; }
    }
}
