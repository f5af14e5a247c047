/*
 * Input for a control test plan, which adds its own fields to ControlTestPlanBaseModel. The update
 * model below adds nothing, so it binds exactly the same fields.
 */
namespace atlas.ViewModels
{
    public class ControlTestPlanCreateModel : Atlas.Application.Models.ControlTestPlanBaseModel
    {
        public int Id { get; set; }
        public string? UUID { get; set; }
        public string? DefaultText { get; set; }
        public int SecurityControlId { get; set; }
        [Obsolete("Archived flag is no longer valid.")]
        public bool Archived { get; set; }
        public string? OtherId { get; set; }
    }

    public class ControlTestPlanUpdateModel: ControlTestPlanCreateModel
    {

    }
}
