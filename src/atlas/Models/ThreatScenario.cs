namespace atlas.Models
{
    public partial class ThreatScenario
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string ThreatType { get; set; }
        public string ThreatSource { get; set; }
        public string DefaultImpact { get; set; }
        public string DefaultProbability { get; set; }
        public string Motivation { get; set; }
        public string Vulnerability { get; set; }
        public string Assumptions { get; set; }
        public string AttackTechniques { get; set; }
        public string PotentialMitigations { get; set; }
        public string PotentialDetections { get; set; }
        public int ThreatModelId { get; set; }
        public string Description { get; set; }
        public string References { get; set; }
        public string Notes { get; set; }
        public string ExampleScenarios { get; set; }
        public string SourceUrl { get; set; }
        public string TechniqueId { get; set; }
        public string Tactic { get; set; }
        public string TacticId { get; set; }
        public string TacticDescription { get; set; }
        public string StixId { get; set; }
        public string KillChainPhases { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual List<risks> RiskInstances { get; set; } = new List<risks>();
    }
}
