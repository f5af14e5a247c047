namespace atlas.Models
{
    public partial class PolicyParameters
    {
        public int Id { get; set; }
    }
}
