namespace Atlas.Application.Models
{
    public class SecurityControlInfo
    {
        public string AmazonValidated { get; set; }
        public int? ControlId { get; set; }
        public string ControlOrigination { get; set; }
        public string Description { get; set; }
        public int? FamilyId { get; set; }
        public int Id { get; set; }
        public string MicrosoftValidated { get; set; }
        public string Title { get; set; }
    }
}
