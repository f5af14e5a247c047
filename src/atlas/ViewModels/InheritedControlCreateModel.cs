/*
 * Input fields linking an optional base control id to an optional inherited control id, under a
 * parent id and module, with a public flag.
 */
namespace atlas.ViewModels
{
    public class InheritedControlCreateModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int? BaseControlId { get; set; }
        public int? InheritedControlId { get; set; }
    }
}
