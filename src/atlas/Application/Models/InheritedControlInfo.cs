namespace Atlas.Application.Models
{
    public class InheritedControlInfo
    {
        public int Id { get; set; }
        public string OriginalControlTitle { get; set; }
    }
}
