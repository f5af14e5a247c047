namespace atlas.Models
{
    /// <summary>
    /// The scores of one control test result, in basis points (10000 = 100%).
    /// </summary>
    public partial class ControlTestScore
    {
        public int Id { get; set; }
        public int ComplianceBps { get; set; }
        public int EffectivenessBps { get; set; }
    }
}
