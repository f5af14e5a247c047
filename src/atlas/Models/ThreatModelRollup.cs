namespace atlas.Models
{
    /// <summary>
    /// A row of a threat model's risk rollup (ThreatModelController.RiskRollup): one threat
    /// scenario with the count of its risks, their inherent, residual and target scores and their
    /// annual loss expectancy. Read by SQL, not a table; a scenario without risks has no scores.
    /// </summary>
    public class ThreatModelRollup
    {
        public int ScenarioId { get; set; }
        public string ScenarioName { get; set; }
        public int TotalRisks { get; set; }
        public decimal? MaxInherent { get; set; }
        public decimal? MinInherent { get; set; }
        public decimal? AvgInherent { get; set; }
        public decimal? MaxResidual { get; set; }
        public decimal? MinResidual { get; set; }
        public decimal? AvgResidual { get; set; }
        public decimal? AvgTarget { get; set; }
        public decimal? AnnualLossExpectancy { get; set; }
        public int NotYetAssessedCount { get; set; }
        public int ControlledRiskCount { get; set; }
    }
}
