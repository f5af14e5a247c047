/*
 * Gathers database entities and the Normalized* projections into single result objects for
 * components, controls, risks and security plans. None of these types has methods, so the code
 * that builds them decides what each member holds and whether it stays null.
 * SecurityPlanAggregateResult sits at the top and nests the rest. Its Risks hold NormalizedRisk,
 * whose MitigatedControls are NormalizedControls, which in turn carry NormalizedObjectives and
 * NormalizedParameter. Its Components hold NormalizedComponent with their
 * NormalizedPortsAndProtocols. The readonly structs and init-only classes take values only in an
 * object initializer, while the classes with set accessors can be changed later.
 */
using atlas.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;

namespace atlas.ViewModels
{
    /// <summary>
    /// As a readonly struct with init-only members, a copy is made on each assignment and its
    /// members cannot be reassigned later, though the lists it references can still gain or lose
    /// items; default(ComponentAggregateResult) has every member null.
    /// </summary>
    public readonly struct ComponentAggregateResult
    {
        public List<tasks> Tasks { get; init; }
        public List<issues> Issues { get; init; }
        public IEnumerable<RiskIssueMappings> Risks { get; init; }
        public Components Component { get; init; }
        public List<comments> Comments { get; init; }
        public IEnumerable<AssetResponseModel> Assets { get; init; }
        public security_plans SecurityPlan { get; init; }
    }

    public class FilteredFilesResult
    {
        public List<files> Files { get; set; }
        /// <summary>
        /// TotalCount is set on its own and nothing here ties it to Files.Count, so the two can
        /// differ.
        /// </summary>
        public int TotalCount { get; set; }
    }

    public readonly struct NormalizedComponent
    {
        public int Id { get; init; }
        public string Uuid { get; init; }
        public string Title { get; init; }
        public string Description { get; init; }
        public string Purpose { get; init; }
        public string Status { get; init; }
        public string Type { get; init; }
        public atlasUser Owner { get; init; }
        /// <summary>
        /// Uses the same NormalizedPortsAndProtocols type that SecurityPlanAggregateResult exposes
        /// through Ports and AllPorts.
        /// </summary>
        public List<NormalizedPortsAndProtocols> PortsProtocols { get; init; }
    }

    public class NormalizedControls
    {
        /// <summary>
        /// A value tuple: its three elements are read by the names Covered, Control and family, and
        /// they can only be replaced together by assigning a whole new tuple.
        /// </summary>
        public (int Covered, controlImplementation Control, security_controls family) Control { get; set; }
        public string ControlOwner { get; set; }
        public SystemRoles ResponsibleRole { get; set; }
        public IEnumerable<ImplementingRoles> ImplementingRoles { get; set; }
        public IEnumerable<InheritedControls> InheritedControls { get; set; }
        public IEnumerable<files> Attachments { get; set; }
        public IEnumerable<files> Evidence { get; set; }
        public IEnumerable<links> Links { get; set; }
        public IEnumerable<comments> Comments { get; set; }
        public IEnumerable<NormalizedObjectives> Objectives { get; set; }
        public IEnumerable<NormalizedParameter> Parameters { get; set; }
        public IEnumerable<assessments> Assessments { get; set; }
    }

    public class NormalizedObjectives
    {
        public string ObjectiveName { get; set; }
        public string ObjectiveDescription { get; set; }

        public int ObjectiveId { get; set; }
        public string ObjectiveUUID { get; set; }

        public int OptionId { get; set; }
        public string Option { get; set; }
        public string OptionDescription { get; set; }
        /// <summary>
        /// The base description and its three override strings sit side by side; nothing in this
        /// class picks which one applies.
        /// </summary>
        public string OptionDescriptionOverride { get; set; }
        public string ImplementationUUID { get; set; }
        public string OptionCustomerDescriptionOverride { get; set; }
        public string OptionCloudDescriptionOverride { get; set; }
        
        public int ControlId { get; set; }
        
        public string Status { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so it reads DateTime.MinValue when no value has been set.
        /// </summary>
        public DateTime DateLastAssessed { get; set; }
        
        public string Notes { get; set; }
    }

    /// <summary>
    /// All members are init-only, so a parameter is fixed once built; the int ids read 0 when they
    /// are not given.
    /// </summary>
    public class NormalizedParameter
    {
        public string Name { get; init; }
        public string Value { get; init; }
        public string DefaultValue { get; init; }
        public string ComputedValue { get; init; }
        public string DataType { get; init; }
        public string ExternalPropertyName { get; init; }
        public string HelpText { get; init; }
        public int ParentParameterId { get; init; }
        public ControlParameter ControlParameter { get; init; }
        public Parameters Parameter { get; init; }
        public int ControlImplementationId { get; init; }
        public int SecurityControlId { get; init; }
    }

    public readonly struct NormalizedPortsAndProtocols
    {
        public int ParentId { get; init; }
        public string Protocol { get; init; }
        public string Purpose { get; init; }
        public string Name { get; init; }
        public string Uuid { get; init; }
        /// <summary>
        /// StartPort and EndPort are two separate ints, and nothing in this type relates one to the
        /// other.
        /// </summary>
        public int StartPort { get; init; }
        public int EndPort { get; init; }
        public string UsedBy { get; init; }
    }

    public class NormalizedRisk
    {
        /// <summary>
        /// Wraps one risks entity with the controls, incidents, issues and threats gathered for it;
        /// each collection is set separately, and any left unset stays null rather than empty.
        /// </summary>
        public risks Risk { get; set; }
        public IEnumerable<NormalizedControls> MitigatedControls { get; set; }
        public IEnumerable<incidents> Incidents { get; set; }
        public IEnumerable<issues> Issues { get; set; }
        public IEnumerable<threats> Threats { get; set; }
    }

    public class SecurityChecklistGroup
    {
        /// <summary>
        /// Key labels the group and SecurityChecklists holds the checklists placed under it;
        /// SecurityPlanAggregateResult carries a sequence of these groups.
        /// </summary>
        public string Key { get; init; }
        public List<SecurityChecklist> SecurityChecklists { get; init; }
    }

    /// <summary>
    /// <para>
    /// Aggregate models are useful in combining database entities into train card format, where data is iteratively referenced.
    /// </para>
    /// </summary>
    public readonly struct SecurityPlanAggregateResult
    {
        public security_plans SecurityPlan { get; init; }
        public IEnumerable<comments> Comments { get; init; }
        public IEnumerable<links> Links { get; init; }
        public IEnumerable<files> Attachments { get; init; }
        public IEnumerable<NormalizedRisk> Risks { get; init; }
        public IEnumerable<Privacy> Privacy { get; init; }
        public IEnumerable<SystemRoles> SystemRoles { get; init; }
        public IEnumerable<LeveragedAuthorizations> Authorizations { get; init; }
        /// <summary>
        /// Typed as List&lt;object&gt;, so readers must cast or test each item's type before using
        /// it.
        /// </summary>
        public List<object> Interconnects { get; init; }
        public IEnumerable<NormalizedControls> NormalizedControls { get; init; }
        public IEnumerable<issues> Issues { get; init; }
        public IEnumerable<NormalizedComponent> Components { get; init; }
        public IEnumerable<CryptographyViewModel> Cryptography { get; init; }
        /// <summary>
        /// Each entry is a Tuple whose Item1 is a nullable date and Item2 a string, so a version
        /// may carry no date.
        /// </summary>
        public IEnumerable<Tuple<DateTime?,string>> Versions { get; init; }
        /// <summary>
        /// An IQueryable holds a query rather than results, so its items are produced only when it
        /// is enumerated, which must happen while the source it was built on can still be read.
        /// </summary>
        public IQueryable<Tuple<int, string, string>> Profiles { get; init; }
        public IEnumerable<NormalizedPortsAndProtocols> Ports { get; init; }
        /// <summary>The ports of the plan and of its assets.</summary>
        public IEnumerable<NormalizedPortsAndProtocols> AllPorts { get; init; }
        public IEnumerable<Atlas.Models.Deviations> Deviations { get; init; }
        public IEnumerable<NormalizedClassifications> Classification { get; init; }
        public IEnumerable<NormalizedAssetViewModel> Assets { get; init; }
        public IEnumerable<Teams> Teams { get; init; }
        public IEnumerable<ReferenceViewModel> References { get; init; }
        public IEnumerable<StakeholderViewModel> Stakeholders { get; init; }
        public IEnumerable<SecurityChecklistGroup> SecurityChecklists { get; init; }

        public StatusBoardCounts Scores { get; init; }
    }
}
