namespace atlas.Models
{
    /// <summary>
    /// The helper rows of a risk that RisksController's custom-field search loads with it
    /// (risks.UpdateRiskHelpers); keyed by the risk they belong to.
    /// </summary>
    public partial class UpdateRiskHelpers
    {
        public int Id { get; set; }
        public int RiskId { get; set; }
    }
}
