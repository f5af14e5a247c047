/*
 * Input for one control test: its criteria text and optional parent control, requirement and test
 * plan ids, each null when absent.
 */
namespace atlas.ViewModels
{
    public class ControlTestCreateModel
    {
        public int Id { get; set; }
        public string? UUID { get; set; }
        public string? TestCriteria { get; set; }
        public int? ParentControlId { get; set; }
        public int? ParentRequirementId { get; set; }
        public int? ParentTestPlanId { get; set; }
        public bool IsPublic { get; set; }
    }
}
