namespace Atlas.Application.Models
{
    public class FamilyStatusModel
    {
        public string FamilyName { get; set; }
        public string Status { get; set; }
    }
}
