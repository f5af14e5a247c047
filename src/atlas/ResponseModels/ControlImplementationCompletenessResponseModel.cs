namespace Atlas.ResponseModels
{
    /// <summary>
    /// How much of a control is implemented: whether the implementation has a statement, and how
    /// many of the control's objectives have an implementation objective with a statement.
    /// CompletenessScore is the implemented share of the statement and the objectives together
    /// (0 to 1, two places).
    /// </summary>
    public class ControlImplementationCompletenessResponseModel
    {
        public int ControlImplementationId { get; set; }
        public string ControlId { get; set; }
        public bool HasImplementationStatement { get; set; }
        public int ObjectiveCount { get; set; }
        public int ImplementedObjectiveCount { get; set; }
        public decimal CompletenessScore { get; set; }
    }
}
