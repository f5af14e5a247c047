namespace Atlas.ResponseModels
{
    /// <summary>
    /// The language model's audit of one control implementation: the control's requirements and
    /// its objectives' requirements, each judged satisfied or not by the implementation statements,
    /// with the share satisfied as completeness scores.
    /// </summary>
    public class ControlImplementationAudit
    {
        public int ControlImplementationId { get; set; }
        public DateTime AuditDateTime { get; set; }
        public string SecurityControlId { get; set; }
        public string SecurityControlTitle { get; set; }
        public decimal SecurityControlCompletenessScore { get; set; }
        public List<IdentifiedRequirement> SecurityControlRequirements { get; set; }
        public int ObjectiveCount { get; set; }
        public ControlObjectives ControlObjectivesAudit { get; set; }
        public bool HasProgress { get; set; }

        public class IdentifiedRequirement
        {
            public string Requirement { get; set; }
            public bool Satisfied { get; set; }
            public string Explanation { get; set; }
        }

        public class ControlObjectives
        {
            public decimal ControlObjectivesCompletenessScore { get; set; }
            public List<ControlObjectiveDetail> ControlObjectivesDetails { get; set; }
        }

        public class ControlObjectiveDetail
        {
            public List<IdentifiedRequirement> ControlObjectiveRequirements { get; set; }
        }

        public class ParameterEvaluation
        {
            public int UnpopulatedParameterCount { get; set; }
            public string UnpopulatedParameterIds { get; set; }
        }
    }
}
