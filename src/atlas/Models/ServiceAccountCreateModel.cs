namespace atlas.Models
{
    public class ServiceAccountCreateModel
    {
        public int Duration { get; set; }
        public string Purpose { get; set; }
        public string[] Roles { get; set; }
    }
}
