namespace atlas.Models
{
    public partial class userGroups
    {
        public int Id { get; set; }
    }
}
