namespace atlas.ViewModels
{
    /// <summary>
    /// One information type of a plan as the plan documents print it: the type's own levels and the
    /// levels the plan adjusted them to.
    /// </summary>
    public class NormalizedClassifications
    {
        public string Title { get; init; }
        public string Identifier { get; init; }
        public string Confidentiality { get; init; }
        public string Integrity { get; init; }
        public string Availability { get; init; }
        public string AdjustedConfidentiality { get; init; }
        public string AdjustedIntegrity { get; init; }
        public string AdjustedAvailability { get; init; }
        public string StatementJustification { get; init; }
    }
}
