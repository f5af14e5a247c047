namespace Atlas.ResponseModels
{
    public class ProfileCreateModel
    {
        public string Availability { get; set; }
        public string Category { get; set; }
        public string Confidentiality { get; set; }
        public int Id { get; set; }
        public string Integrity { get; set; }
        public bool IsPublic { get; set; }
        public string Name { get; set; }
        public string ProfileOwnerId { get; set; }
    }
}
