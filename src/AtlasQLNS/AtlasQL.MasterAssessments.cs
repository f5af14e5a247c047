#pragma warning disable 1591

namespace AtlasQLNS
{
    /// <summary>
    /// Carries one item of the GetMasterAssessmentById result when that item has the
    /// MasterAssessments shape. It implements both its own interface and the broader Items
    /// interface, so code typed against Items can hold it. The lead assessor, creator and last
    /// updater are held through interfaces; at runtime these may be the atlasUser classes further
    /// down, whose value equality then decides whether two records match.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessments
        : System.IEquatable<GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessments>,
            IGetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessments,
            IGetMasterAssessmentById_GetMasterAssessmentById_Items
    {
        /// <summary>
        /// Copies each argument straight into its property, with no validation, trimming or
        /// defaulting. The non-null contract of leadAssessorId and title therefore rests on the
        /// caller, because Equals and GetHashCode dereference those two without a null check.
        /// </summary>
        public GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessments(
            int id,
            string uuid,
            global::AtlasQLNS.IGetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor leadAssessor,
            string leadAssessorId,
            string title,
            string? instructions,
            global::System.DateTimeOffset plannedStart,
            global::System.DateTimeOffset plannedFinish,
            bool dateAdjustedForCorrections,
            string status,
            global::System.DateTimeOffset? actualFinish,
            decimal percentComplete,
            decimal complianceScore,
            string? assessmentPlan,
            string? methodology,
            string? rulesOfEngagement,
            string? disclosures,
            string? scopeIncludes,
            string? scopeExcludes,
            string? limitationsOfLiability,
            string? documentsReviewed,
            string? activitiesObserved,
            string? fixedDuringAssessment,
            string? summaryOfResults,
            string? assessmentReport,
            int parentId,
            string parentModule,
            global::AtlasQLNS.IGetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy createdBy,
            string createdById,
            global::System.DateTimeOffset? dateCreated,
            global::AtlasQLNS.IGetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy lastUpdatedBy,
            string lastUpdatedById,
            global::System.DateTimeOffset? dateLastUpdated,
            string? fedrampAssessmentType,
            string? fedrampContainerDiscrepancies,
            string? fedrampContainerDiscrepanciesDescription,
            string? fedrampDatabaseDiscrepancies,
            string? fedrampDatabaseDiscrepanciesDescription,
            string? fedrampScope,
            string? fedrampSignificantChanges,
            string? fedrampSubmitter,
            int fedrampTestingDays,
            string? fedrampTestingNotification,
            string? fedrampTestingSampling,
            string? fedrampVulnerabilitySampling,
            string? fedrampWebDiscrepancies,
            string? fedrampWebDiscrepanciesDescription
        )
        {
            this.Id = id;
            this.Uuid = uuid;
            // Keeps the reference it is given, so the same user object can be shared with whatever
            // built this record.
            this.LeadAssessor = leadAssessor;
            this.LeadAssessorId = leadAssessorId;
            this.Title = title;
            this.Instructions = instructions;
            // Nothing here checks that PlannedStart comes before PlannedFinish; both are stored
            // exactly as passed.
            this.PlannedStart = plannedStart;
            this.PlannedFinish = plannedFinish;
            this.DateAdjustedForCorrections = dateAdjustedForCorrections;
            this.Status = status;
            // Null stands for an absent value. Equals and GetHashCode treat a nullable with no
            // value the same as null: two empty values match, and an empty value adds nothing to
            // the hash.
            this.ActualFinish = actualFinish;
            // No range is enforced, so values below 0 or above 100 are kept unchanged.
            this.PercentComplete = percentComplete;
            this.ComplianceScore = complianceScore;
            this.AssessmentPlan = assessmentPlan;
            this.Methodology = methodology;
            this.RulesOfEngagement = rulesOfEngagement;
            this.Disclosures = disclosures;
            this.ScopeIncludes = scopeIncludes;
            this.ScopeExcludes = scopeExcludes;
            this.LimitationsOfLiability = limitationsOfLiability;
            this.DocumentsReviewed = documentsReviewed;
            this.ActivitiesObserved = activitiesObserved;
            this.FixedDuringAssessment = fixedDuringAssessment;
            this.SummaryOfResults = summaryOfResults;
            this.AssessmentReport = assessmentReport;
            this.ParentId = parentId;
            this.ParentModule = parentModule;
            this.CreatedBy = createdBy;
            this.CreatedById = createdById;
            this.DateCreated = dateCreated;
            this.LastUpdatedBy = lastUpdatedBy;
            this.LastUpdatedById = lastUpdatedById;
            this.DateLastUpdated = dateLastUpdated;
            this.FedrampAssessmentType = fedrampAssessmentType;
            this.FedrampContainerDiscrepancies = fedrampContainerDiscrepancies;
            this.FedrampContainerDiscrepanciesDescription = fedrampContainerDiscrepanciesDescription;
            this.FedrampDatabaseDiscrepancies = fedrampDatabaseDiscrepancies;
            this.FedrampDatabaseDiscrepanciesDescription = fedrampDatabaseDiscrepanciesDescription;
            this.FedrampScope = fedrampScope;
            this.FedrampSignificantChanges = fedrampSignificantChanges;
            this.FedrampSubmitter = fedrampSubmitter;
            // This is a value type, so it is always present, and 0 is a legitimate stored value
            // rather than a missing one.
            this.FedrampTestingDays = fedrampTestingDays;
            this.FedrampTestingNotification = fedrampTestingNotification;
            this.FedrampTestingSampling = fedrampTestingSampling;
            this.FedrampVulnerabilitySampling = fedrampVulnerabilitySampling;
            this.FedrampWebDiscrepancies = fedrampWebDiscrepancies;
            this.FedrampWebDiscrepanciesDescription = fedrampWebDiscrepanciesDescription;
        }

        /// <summary>
        /// Compared with == and hashed through int.GetHashCode, which returns the integer itself;
        /// an Id of 1 XORs 397 into the hash.
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// Declared as non-nullable, yet Equals and GetHashCode both accept null here: two null
        /// Uuids compare equal, and a null Uuid is left out of the hash.
        /// </summary>
        public string Uuid { get; }

        /// <summary>
        /// Equality calls the Equals of whatever object is stored here. When that object is a
        /// LeadAssessor_atlasUser, two records with separately built lead assessors that have
        /// identical names still compare equal.
        /// </summary>
        public global::AtlasQLNS.IGetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor LeadAssessor {
            get;
        }

        /// <summary>
        /// Equals and GetHashCode call members on this value directly, without the null guard the
        /// other strings get, so it must be non-null.
        /// </summary>
        public string LeadAssessorId { get; }

        /// <summary>
        /// Like LeadAssessorId, this is used unguarded by Equals and GetHashCode and must be
        /// non-null.
        /// </summary>
        public string Title { get; }

        public string? Instructions { get; }

        /// <summary>
        /// DateTimeOffset equality compares the UTC instant. For example, 10:00 +02:00 equals 08:00
        /// +00:00, and both hash the same.
        /// </summary>
        public global::System.DateTimeOffset PlannedStart { get; }

        public global::System.DateTimeOffset PlannedFinish { get; }

        public bool DateAdjustedForCorrections { get; }

        /// <summary>
        /// Non-nullable by declaration, but Equals still accepts null on both sides as a match.
        /// </summary>
        public string Status { get; }

        /// <summary>
        /// Compared through Nullable.Equals. If this side has a value and the other does not, the
        /// result is false; if neither has a value, the first branch of the test matches.
        /// </summary>
        public global::System.DateTimeOffset? ActualFinish { get; }

        /// <summary>
        /// Decimal == ignores trailing zeros, so 50.0 equals 50.00. Decimal hashing follows the
        /// same rule, which keeps Equals and GetHashCode in step.
        /// </summary>
        public decimal PercentComplete { get; }

        public decimal ComplianceScore { get; }

        public string? AssessmentPlan { get; }

        public string? Methodology { get; }

        public string? RulesOfEngagement { get; }

        public string? Disclosures { get; }

        public string? ScopeIncludes { get; }

        public string? ScopeExcludes { get; }

        public string? LimitationsOfLiability { get; }

        public string? DocumentsReviewed { get; }

        public string? ActivitiesObserved { get; }

        public string? FixedDuringAssessment { get; }

        public string? SummaryOfResults { get; }

        public string? AssessmentReport { get; }

        public int ParentId { get; }

        public string ParentModule { get; }

        /// <summary>
        /// Compared in the same way as LeadAssessor: by the Equals of the stored object, with two
        /// nulls counting as equal.
        /// </summary>
        public global::AtlasQLNS.IGetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy CreatedBy { get; }

        /// <summary>
        /// Unlike LeadAssessorId, this audit id gets a null guard in Equals and GetHashCode, so
        /// null is accepted here.
        /// </summary>
        public string CreatedById { get; }

        public global::System.DateTimeOffset? DateCreated { get; }

        public global::AtlasQLNS.IGetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy LastUpdatedBy {
            get;
        }

        /// <summary>
        /// Null-guarded in both Equals and GetHashCode, like CreatedById.
        /// </summary>
        public string LastUpdatedById { get; }

        public global::System.DateTimeOffset? DateLastUpdated { get; }

        public string? FedrampAssessmentType { get; }

        public string? FedrampContainerDiscrepancies { get; }

        public string? FedrampContainerDiscrepanciesDescription { get; }

        public string? FedrampDatabaseDiscrepancies { get; }

        public string? FedrampDatabaseDiscrepanciesDescription { get; }

        public string? FedrampScope { get; }

        public string? FedrampSignificantChanges { get; }

        public string? FedrampSubmitter { get; }

        /// <summary>
        /// Always hashed. A value of 0 gives 397 * 0 = 0, so it leaves the hash unchanged.
        /// </summary>
        public int FedrampTestingDays { get; }

        public string? FedrampTestingNotification { get; }

        public string? FedrampTestingSampling { get; }

        public string? FedrampVulnerabilitySampling { get; }

        public string? FedrampWebDiscrepancies { get; }

        public string? FedrampWebDiscrepanciesDescription { get; }

        /// <summary>
        /// Typed comparison. It rejects null, accepts the same reference, and rejects a different
        /// runtime type. It then compares every property in declaration order, joined by
        /// short-circuiting &amp;&amp;, so the first mismatch stops the walk and the rest are never
        /// read.
        /// </summary>
        public virtual bool Equals(
            global::AtlasQLNS.GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessments? other
        )
        {
            // A null argument is never equal. This branch also keeps the member accesses below
            // from running on null.
            if (other is null)
            {
                return false;
            }

            // Same reference means equal without walking the roughly fifty fields below.
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Requires the exact same runtime type, not just assignability. An instance of a
            // derived type is never equal to a base instance, which keeps a.Equals(b) and
            // b.Equals(a) in agreement. This check is repeated here for callers that reach the
            // typed overload directly rather than through Equals(object).
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Each reference field follows one rule: both null is a match; otherwise this side
            // must be non-null and its Equals must accept the other side, so a null on only one
            // side fails. Strings compare ordinally and case-sensitively, so "Open" and "open"
            // differ. Value-type fields such as Id, PercentComplete and FedrampTestingDays are
            // compared with ==.
            return
                Id == other.Id
                && (
                    (Uuid is null && other.Uuid is null)
                    || (Uuid is not null && Uuid.Equals(other.Uuid))
                )
                && (
                    (LeadAssessor is null && other.LeadAssessor is null)
                    || (
                        LeadAssessor is not null
                        && LeadAssessor.Equals(other.LeadAssessor)
                    )
                )
                && LeadAssessorId.Equals(other.LeadAssessorId)
                && Title.Equals(other.Title)
                && (
                    (Instructions is null && other.Instructions is null)
                    || (Instructions is not null && Instructions.Equals(other.Instructions))
                )
                && PlannedStart.Equals(other.PlannedStart)
                && PlannedFinish.Equals(other.PlannedFinish)
                && DateAdjustedForCorrections == other.DateAdjustedForCorrections
                && (
                    (Status is null && other.Status is null)
                    || (Status is not null && Status.Equals(other.Status))
                )
                && (
                    (!ActualFinish.HasValue && !other.ActualFinish.HasValue)
                    || (ActualFinish is not null && ActualFinish.Equals(other.ActualFinish))
                )
                && PercentComplete == other.PercentComplete
                && ComplianceScore == other.ComplianceScore
                && (
                    (AssessmentPlan is null && other.AssessmentPlan is null)
                    || (
                        AssessmentPlan is not null
                        && AssessmentPlan.Equals(other.AssessmentPlan)
                    )
                )
                && (
                    (Methodology is null && other.Methodology is null)
                    || (Methodology is not null && Methodology.Equals(other.Methodology))
                )
                && (
                    (RulesOfEngagement is null && other.RulesOfEngagement is null)
                    || (
                        RulesOfEngagement is not null
                        && RulesOfEngagement.Equals(other.RulesOfEngagement)
                    )
                )
                && (
                    (Disclosures is null && other.Disclosures is null)
                    || (Disclosures is not null && Disclosures.Equals(other.Disclosures))
                )
                && (
                    (ScopeIncludes is null && other.ScopeIncludes is null)
                    || (
                        ScopeIncludes is not null
                        && ScopeIncludes.Equals(other.ScopeIncludes)
                    )
                )
                && (
                    (ScopeExcludes is null && other.ScopeExcludes is null)
                    || (
                        ScopeExcludes is not null
                        && ScopeExcludes.Equals(other.ScopeExcludes)
                    )
                )
                && (
                    (LimitationsOfLiability is null && other.LimitationsOfLiability is null)
                    || (
                        LimitationsOfLiability is not null
                        && LimitationsOfLiability.Equals(other.LimitationsOfLiability)
                    )
                )
                && (
                    (DocumentsReviewed is null && other.DocumentsReviewed is null)
                    || (
                        DocumentsReviewed is not null
                        && DocumentsReviewed.Equals(other.DocumentsReviewed)
                    )
                )
                && (
                    (ActivitiesObserved is null && other.ActivitiesObserved is null)
                    || (
                        ActivitiesObserved is not null
                        && ActivitiesObserved.Equals(other.ActivitiesObserved)
                    )
                )
                && (
                    (FixedDuringAssessment is null && other.FixedDuringAssessment is null)
                    || (
                        FixedDuringAssessment is not null
                        && FixedDuringAssessment.Equals(other.FixedDuringAssessment)
                    )
                )
                && (
                    (SummaryOfResults is null && other.SummaryOfResults is null)
                    || (
                        SummaryOfResults is not null
                        && SummaryOfResults.Equals(other.SummaryOfResults)
                    )
                )
                && (
                    (AssessmentReport is null && other.AssessmentReport is null)
                    || (
                        AssessmentReport is not null
                        && AssessmentReport.Equals(other.AssessmentReport)
                    )
                )
                && ParentId == other.ParentId
                && (
                    (ParentModule is null && other.ParentModule is null)
                    || (ParentModule is not null && ParentModule.Equals(other.ParentModule))
                )
                && (
                    (CreatedBy is null && other.CreatedBy is null)
                    || (CreatedBy is not null && CreatedBy.Equals(other.CreatedBy))
                )
                && (
                    (CreatedById is null && other.CreatedById is null)
                    || (CreatedById is not null && CreatedById.Equals(other.CreatedById))
                )
                && (
                    (!DateCreated.HasValue && !other.DateCreated.HasValue)
                    || (DateCreated is not null && DateCreated.Equals(other.DateCreated))
                )
                && (
                    (LastUpdatedBy is null && other.LastUpdatedBy is null)
                    || (
                        LastUpdatedBy is not null
                        && LastUpdatedBy.Equals(other.LastUpdatedBy)
                    )
                )
                && (
                    (LastUpdatedById is null && other.LastUpdatedById is null)
                    || (
                        LastUpdatedById is not null
                        && LastUpdatedById.Equals(other.LastUpdatedById)
                    )
                )
                && (
                    (!DateLastUpdated.HasValue && !other.DateLastUpdated.HasValue)
                    || (
                        DateLastUpdated is not null
                        && DateLastUpdated.Equals(other.DateLastUpdated)
                    )
                )
                && (
                    (FedrampAssessmentType is null && other.FedrampAssessmentType is null)
                    || (
                        FedrampAssessmentType is not null
                        && FedrampAssessmentType.Equals(other.FedrampAssessmentType)
                    )
                )
                && (
                    (
                        FedrampContainerDiscrepancies is null
                        && other.FedrampContainerDiscrepancies is null
                    )
                    || (
                        FedrampContainerDiscrepancies is not null
                        && FedrampContainerDiscrepancies.Equals(other.FedrampContainerDiscrepancies)
                    )
                )
                && (
                    (
                        FedrampContainerDiscrepanciesDescription is null
                        && other.FedrampContainerDiscrepanciesDescription is null
                    )
                    || (
                        FedrampContainerDiscrepanciesDescription is not null
                        && FedrampContainerDiscrepanciesDescription.Equals(other.FedrampContainerDiscrepanciesDescription)
                    )
                )
                && (
                    (
                        FedrampDatabaseDiscrepancies is null
                        && other.FedrampDatabaseDiscrepancies is null
                    )
                    || (
                        FedrampDatabaseDiscrepancies is not null
                        && FedrampDatabaseDiscrepancies.Equals(other.FedrampDatabaseDiscrepancies)
                    )
                )
                && (
                    (
                        FedrampDatabaseDiscrepanciesDescription is null
                        && other.FedrampDatabaseDiscrepanciesDescription is null
                    )
                    || (
                        FedrampDatabaseDiscrepanciesDescription is not null
                        && FedrampDatabaseDiscrepanciesDescription.Equals(other.FedrampDatabaseDiscrepanciesDescription)
                    )
                )
                && (
                    (FedrampScope is null && other.FedrampScope is null)
                    || (
                        FedrampScope is not null
                        && FedrampScope.Equals(other.FedrampScope)
                    )
                )
                && (
                    (
                        FedrampSignificantChanges is null
                        && other.FedrampSignificantChanges is null
                    )
                    || (
                        FedrampSignificantChanges is not null
                        && FedrampSignificantChanges.Equals(other.FedrampSignificantChanges)
                    )
                )
                && (
                    (FedrampSubmitter is null && other.FedrampSubmitter is null)
                    || (
                        FedrampSubmitter is not null
                        && FedrampSubmitter.Equals(other.FedrampSubmitter)
                    )
                )
                && FedrampTestingDays == other.FedrampTestingDays
                && (
                    (
                        FedrampTestingNotification is null
                        && other.FedrampTestingNotification is null
                    )
                    || (
                        FedrampTestingNotification is not null
                        && FedrampTestingNotification.Equals(other.FedrampTestingNotification)
                    )
                )
                && (
                    (FedrampTestingSampling is null && other.FedrampTestingSampling is null)
                    || (
                        FedrampTestingSampling is not null
                        && FedrampTestingSampling.Equals(other.FedrampTestingSampling)
                    )
                )
                && (
                    (
                        FedrampVulnerabilitySampling is null
                        && other.FedrampVulnerabilitySampling is null
                    )
                    || (
                        FedrampVulnerabilitySampling is not null
                        && FedrampVulnerabilitySampling.Equals(other.FedrampVulnerabilitySampling)
                    )
                )
                && (
                    (
                        FedrampWebDiscrepancies is null
                        && other.FedrampWebDiscrepancies is null
                    )
                    || (
                        FedrampWebDiscrepancies is not null
                        && FedrampWebDiscrepancies.Equals(other.FedrampWebDiscrepancies)
                    )
                )
                && (
                    (
                        FedrampWebDiscrepanciesDescription is null
                        && other.FedrampWebDiscrepanciesDescription is null
                    )
                    || (
                        FedrampWebDiscrepanciesDescription is not null
                        && FedrampWebDiscrepanciesDescription.Equals(other.FedrampWebDiscrepanciesDescription)
                    )
                );
        }

        /// <summary>
        /// Entry point for callers that see the instance as object, such as the nested comparison
        /// made by another record holding this one. It repeats the null, identity and exact-type
        /// checks before delegating.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // After this exact-type check passes, the cast below cannot fail.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            // Delegates to the typed overload, which runs its own checks again and then compares
            // the fields.
            return Equals(
                (global::AtlasQLNS.GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessments)obj
            );
        }

        /// <summary>
        /// Starts at 5 and XORs in 397 times the hash of each field. Because XOR is commutative,
        /// the order of the fields does not change the result. A null reference or an empty
        /// nullable is skipped, which matches the rule in Equals that two nulls are equal. Every
        /// field hashed here is also compared by Equals, so equal records hash alike as long as the
        /// nested user objects hash in line with their own Equals.
        /// </summary>
        public override int GetHashCode()
        {
            // Multiplying by 397 can exceed int's range. unchecked makes it wrap instead of
            // throwing, even in a build with overflow checking on. For example, 397 * 10,000,000 =
            // 3,970,000,000 wraps to -324,967,296.
            unchecked
            {
                // Worked value: with Id 1 and every other field contributing nothing, the result
                // is 5 ^ 397 = 392.
                var hashCode = 5;

                hashCode ^= (397 * Id.GetHashCode());

                if (Uuid is not null)
                {
                    hashCode ^= (397 * Uuid.GetHashCode());
                }

                if (LeadAssessor is not null)
                {
                    hashCode ^= (397 * LeadAssessor.GetHashCode());
                }

                // Hashed without a null check, in step with the unguarded comparison in Equals.
                hashCode ^= (397 * LeadAssessorId.GetHashCode());

                hashCode ^= (397 * Title.GetHashCode());

                if (Instructions is not null)
                {
                    hashCode ^= (397 * Instructions.GetHashCode());
                }

                hashCode ^= (397 * PlannedStart.GetHashCode());

                hashCode ^= (397 * PlannedFinish.GetHashCode());

                // bool hashes to 0 for false and 1 for true, so false leaves the hash unchanged
                // and true XORs in 397.
                hashCode ^= (397 * DateAdjustedForCorrections.GetHashCode());

                if (Status is not null)
                {
                    hashCode ^= (397 * Status.GetHashCode());
                }

                // An empty nullable is skipped here, just as two empty values count as equal in
                // Equals.
                if (ActualFinish is not null)
                {
                    hashCode ^= (397 * ActualFinish.GetHashCode());
                }

                hashCode ^= (397 * PercentComplete.GetHashCode());

                hashCode ^= (397 * ComplianceScore.GetHashCode());

                if (AssessmentPlan is not null)
                {
                    hashCode ^= (397 * AssessmentPlan.GetHashCode());
                }

                if (Methodology is not null)
                {
                    hashCode ^= (397 * Methodology.GetHashCode());
                }

                if (RulesOfEngagement is not null)
                {
                    hashCode ^= (397 * RulesOfEngagement.GetHashCode());
                }

                if (Disclosures is not null)
                {
                    hashCode ^= (397 * Disclosures.GetHashCode());
                }

                if (ScopeIncludes is not null)
                {
                    hashCode ^= (397 * ScopeIncludes.GetHashCode());
                }

                if (ScopeExcludes is not null)
                {
                    hashCode ^= (397 * ScopeExcludes.GetHashCode());
                }

                if (LimitationsOfLiability is not null)
                {
                    hashCode ^= (397 * LimitationsOfLiability.GetHashCode());
                }

                if (DocumentsReviewed is not null)
                {
                    hashCode ^= (397 * DocumentsReviewed.GetHashCode());
                }

                if (ActivitiesObserved is not null)
                {
                    hashCode ^= (397 * ActivitiesObserved.GetHashCode());
                }

                if (FixedDuringAssessment is not null)
                {
                    hashCode ^= (397 * FixedDuringAssessment.GetHashCode());
                }

                if (SummaryOfResults is not null)
                {
                    hashCode ^= (397 * SummaryOfResults.GetHashCode());
                }

                if (AssessmentReport is not null)
                {
                    hashCode ^= (397 * AssessmentReport.GetHashCode());
                }

                // Always included, because int is never null.
                hashCode ^= (397 * ParentId.GetHashCode());

                if (ParentModule is not null)
                {
                    hashCode ^= (397 * ParentModule.GetHashCode());
                }

                if (CreatedBy is not null)
                {
                    hashCode ^= (397 * CreatedBy.GetHashCode());
                }

                if (CreatedById is not null)
                {
                    hashCode ^= (397 * CreatedById.GetHashCode());
                }

                // Timestamps hash by their UTC instant, so the same moment written with different
                // offsets lands on the same value.
                if (DateCreated is not null)
                {
                    hashCode ^= (397 * DateCreated.GetHashCode());
                }

                if (LastUpdatedBy is not null)
                {
                    hashCode ^= (397 * LastUpdatedBy.GetHashCode());
                }

                if (LastUpdatedById is not null)
                {
                    hashCode ^= (397 * LastUpdatedById.GetHashCode());
                }

                if (DateLastUpdated is not null)
                {
                    hashCode ^= (397 * DateLastUpdated.GetHashCode());
                }

                if (FedrampAssessmentType is not null)
                {
                    hashCode ^= (397 * FedrampAssessmentType.GetHashCode());
                }

                if (FedrampContainerDiscrepancies is not null)
                {
                    hashCode ^= (397 * FedrampContainerDiscrepancies.GetHashCode());
                }

                if (FedrampContainerDiscrepanciesDescription is not null)
                {
                    hashCode ^= (397 * FedrampContainerDiscrepanciesDescription.GetHashCode());
                }

                if (FedrampDatabaseDiscrepancies is not null)
                {
                    hashCode ^= (397 * FedrampDatabaseDiscrepancies.GetHashCode());
                }

                if (FedrampDatabaseDiscrepanciesDescription is not null)
                {
                    hashCode ^= (397 * FedrampDatabaseDiscrepanciesDescription.GetHashCode());
                }

                if (FedrampScope is not null)
                {
                    hashCode ^= (397 * FedrampScope.GetHashCode());
                }

                if (FedrampSignificantChanges is not null)
                {
                    hashCode ^= (397 * FedrampSignificantChanges.GetHashCode());
                }

                if (FedrampSubmitter is not null)
                {
                    hashCode ^= (397 * FedrampSubmitter.GetHashCode());
                }

                hashCode ^= (397 * FedrampTestingDays.GetHashCode());

                if (FedrampTestingNotification is not null)
                {
                    hashCode ^= (397 * FedrampTestingNotification.GetHashCode());
                }

                if (FedrampTestingSampling is not null)
                {
                    hashCode ^= (397 * FedrampTestingSampling.GetHashCode());
                }

                if (FedrampVulnerabilitySampling is not null)
                {
                    hashCode ^= (397 * FedrampVulnerabilitySampling.GetHashCode());
                }

                if (FedrampWebDiscrepancies is not null)
                {
                    hashCode ^= (397 * FedrampWebDiscrepancies.GetHashCode());
                }

                if (FedrampWebDiscrepanciesDescription is not null)
                {
                    hashCode ^= (397 * FedrampWebDiscrepanciesDescription.GetHashCode());
                }

                // The value is only meaningful within one process run. string.GetHashCode in .NET
                // is randomized per process, so the result should not be stored or compared across
                // runs.
                return hashCode;
            }
        }
    }

    /// <summary>
    /// Holds the lead assessor of an assessment item when it has the atlasUser shape. It stores
    /// four name strings and compares and hashes them by value. It also implements the broader
    /// LeadAssessor interface, which is the type the assessment record stores.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor_atlasUser
        : System.IEquatable<GetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor_atlasUser>,
            IGetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor_atlasUser,
            IGetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor
    {
        /// <summary>
        /// Stores the four names as given. Nothing here derives or checks fullName against
        /// firstName and lastName.
        /// </summary>
        public GetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor_atlasUser(
            string fullName,
            string firstName,
            string lastName,
            string userName
        )
        {
            this.FullName = fullName;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.UserName = userName;
        }

        /// <summary>
        /// Kept independently of FirstName and LastName. A mismatch between them is stored as is,
        /// and it does not stop two instances with the same mismatch from being equal.
        /// </summary>
        public string FullName { get; }

        public string FirstName { get; }

        public string LastName { get; }

        public string UserName { get; }

        /// <summary>
        /// Every field here is null-guarded, so any combination of null names can be compared, and
        /// two all-null instances are equal.
        /// </summary>
        public virtual bool Equals(
            global::AtlasQLNS.GetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor_atlasUser? other
        )
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Exact-type check. A CreatedBy_atlasUser or LastUpdatedBy_atlasUser with the same
            // four names is still not equal to this class, because the runtime types differ.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Ordinal comparison, so "Smith" and "smith" do not match. All four names must match
            // for the instances to be equal.
            return
                (
                    (FullName is null && other.FullName is null)
                    || (FullName is not null && FullName.Equals(other.FullName))
                )
                && (
                    (FirstName is null && other.FirstName is null)
                    || (FirstName is not null && FirstName.Equals(other.FirstName))
                )
                && (
                    (LastName is null && other.LastName is null)
                    || (LastName is not null && LastName.Equals(other.LastName))
                )
                && (
                    (UserName is null && other.UserName is null)
                    || (UserName is not null && UserName.Equals(other.UserName))
                );
        }

        /// <summary>
        /// This is the overload reached when the assessment record compares its LeadAssessor
        /// values, because that call goes through the interface-typed reference.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // Safe only because the exact-type check above has already passed.
            return Equals(
                (
                    global::AtlasQLNS.GetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor_atlasUser
                )obj
            );
        }

        /// <summary>
        /// Uses the same scheme as the assessment record. If all four names are null, the result is
        /// the starting value 5. Each non-null name XORs in 397 times its string hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;

                if (FullName is not null)
                {
                    hashCode ^= (397 * FullName.GetHashCode());
                }

                if (FirstName is not null)
                {
                    hashCode ^= (397 * FirstName.GetHashCode());
                }

                if (LastName is not null)
                {
                    hashCode ^= (397 * LastName.GetHashCode());
                }

                if (UserName is not null)
                {
                    hashCode ^= (397 * UserName.GetHashCode());
                }

                return hashCode;
            }
        }
    }

    /// <summary>
    /// Holds the creator of an assessment item when it has the atlasUser shape. It has the same
    /// four fields and the same comparison rules as the lead-assessor class. Being a separate type,
    /// it never compares equal to that class, even when it holds the same person.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy_atlasUser
        : System.IEquatable<GetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy_atlasUser>,
            IGetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy_atlasUser,
            IGetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy
    {
        /// <summary>
        /// Stores the four names unchanged; no field is derived from another.
        /// </summary>
        public GetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy_atlasUser(
            string fullName,
            string firstName,
            string lastName,
            string userName
        )
        {
            this.FullName = fullName;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.UserName = userName;
        }

        /// <summary>
        /// Not computed from FirstName and LastName; whatever the caller passed is kept.
        /// </summary>
        public string FullName { get; }

        public string FirstName { get; }

        public string LastName { get; }

        public string UserName { get; }

        /// <summary>
        /// Two creators are equal when all four names match ordinally, with a null matching only
        /// another null.
        /// </summary>
        public virtual bool Equals(
            global::AtlasQLNS.GetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy_atlasUser? other
        )
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Rejects instances of the other user classes, even when their names are identical.
            if (other.GetType() != GetType())
            {
                return false;
            }

            return
                (
                    (FullName is null && other.FullName is null)
                    || (FullName is not null && FullName.Equals(other.FullName))
                )
                && (
                    (FirstName is null && other.FirstName is null)
                    || (FirstName is not null && FirstName.Equals(other.FirstName))
                )
                && (
                    (LastName is null && other.LastName is null)
                    || (LastName is not null && LastName.Equals(other.LastName))
                )
                && (
                    (UserName is null && other.UserName is null)
                    || (UserName is not null && UserName.Equals(other.UserName))
                );
        }

        /// <summary>
        /// Reached from the assessment record's CreatedBy comparison through the interface-typed
        /// reference.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // Cannot throw, since the exact runtime type was confirmed just above.
            return Equals(
                (
                    global::AtlasQLNS.GetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy_atlasUser
                )obj
            );
        }

        /// <summary>
        /// A null name contributes nothing. Because XOR is commutative, swapping the values of
        /// FirstName and LastName produces the same hash, although Equals still tells the two
        /// apart.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;

                if (FullName is not null)
                {
                    hashCode ^= (397 * FullName.GetHashCode());
                }

                if (FirstName is not null)
                {
                    hashCode ^= (397 * FirstName.GetHashCode());
                }

                if (LastName is not null)
                {
                    hashCode ^= (397 * LastName.GetHashCode());
                }

                if (UserName is not null)
                {
                    hashCode ^= (397 * UserName.GetHashCode());
                }

                return hashCode;
            }
        }
    }

    /// <summary>
    /// Holds the last updater of an assessment item when it has the atlasUser shape. It mirrors the
    /// other two user classes field for field, and its own exact-type check keeps it apart from
    /// them in equality.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy_atlasUser
        : System.IEquatable<GetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy_atlasUser>,
            IGetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy_atlasUser,
            IGetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy
    {
        /// <summary>
        /// Assigns each name unchanged; no validation is done.
        /// </summary>
        public GetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy_atlasUser(
            string fullName,
            string firstName,
            string lastName,
            string userName
        )
        {
            this.FullName = fullName;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.UserName = userName;
        }

        /// <summary>
        /// Independent of FirstName and LastName; no derivation or consistency check happens here.
        /// </summary>
        public string FullName { get; }

        public string FirstName { get; }

        public string LastName { get; }

        public string UserName { get; }

        /// <summary>
        /// Equal when all four names match ordinally and case-sensitively, with null matching only
        /// null.
        /// </summary>
        public virtual bool Equals(
            global::AtlasQLNS.GetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy_atlasUser? other
        )
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Exact-type check. A LeadAssessor_atlasUser or CreatedBy_atlasUser with the same
            // names is rejected here.
            if (other.GetType() != GetType())
            {
                return false;
            }

            return
                (
                    (FullName is null && other.FullName is null)
                    || (FullName is not null && FullName.Equals(other.FullName))
                )
                && (
                    (FirstName is null && other.FirstName is null)
                    || (FirstName is not null && FirstName.Equals(other.FirstName))
                )
                && (
                    (LastName is null && other.LastName is null)
                    || (LastName is not null && LastName.Equals(other.LastName))
                )
                && (
                    (UserName is null && other.UserName is null)
                    || (UserName is not null && UserName.Equals(other.UserName))
                );
        }

        /// <summary>
        /// Used when the assessment record compares its LastUpdatedBy values through the interface
        /// reference.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals(
                (
                    global::AtlasQLNS.GetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy_atlasUser
                )obj
            );
        }

        /// <summary>
        /// With only UserName set, the result is 5 ^ (397 * UserName's hash). The other three nulls
        /// are skipped, so they do not shift the value.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;

                if (FullName is not null)
                {
                    hashCode ^= (397 * FullName.GetHashCode());
                }

                if (FirstName is not null)
                {
                    hashCode ^= (397 * FirstName.GetHashCode());
                }

                if (LastName is not null)
                {
                    hashCode ^= (397 * LastName.GetHashCode());
                }

                if (UserName is not null)
                {
                    hashCode ^= (397 * UserName.GetHashCode());
                }

                return hashCode;
            }
        }
    }

    /// <summary>
    /// Wraps the top-level result of the GetConditions query. Its single field is the nested
    /// conditions object, and its equality and hashing defer entirely to that object.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetConditionsResult : System.IEquatable<GetConditionsResult>, IGetConditionsResult
    {
        /// <summary>
        /// Stores the nested result as given; no null check is made.
        /// </summary>
        public GetConditionsResult(global::AtlasQLNS.IGetConditions_GetConditions getConditions)
        {
            this.GetConditions = getConditions;
        }

        /// <summary>
        /// The only state of this type, so it alone decides equality and hashing.
        /// </summary>
        public global::AtlasQLNS.IGetConditions_GetConditions GetConditions { get; }

        /// <summary>
        /// Applies the same null, identity and exact-type screening as the other classes, then
        /// compares the one nested field.
        /// </summary>
        public virtual bool Equals(global::AtlasQLNS.GetConditionsResult? other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Two wrappers are equal when both hold null, or when the stored object's own Equals
            // accepts the other's. How deep that comparison goes depends entirely on the runtime
            // type behind the interface.
            return (GetConditions is null && other.GetConditions is null)
            || (GetConditions is not null && GetConditions.Equals(other.GetConditions));
        }

        /// <summary>
        /// Object-typed entry. It repeats the screening checks so that the cast below is safe.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // Delegates to the typed overload, which compares the nested result.
            return Equals((global::AtlasQLNS.GetConditionsResult)obj);
        }

        /// <summary>
        /// With GetConditions null, the result is 5. Otherwise it is 5 ^ (397 * the nested hash),
        /// so wrappers that are equal under the nested Equals hash the same, provided the nested
        /// type keeps its hash in line with its Equals.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;

                if (GetConditions is not null)
                {
                    hashCode ^= (397 * GetConditions.GetHashCode());
                }

                return hashCode;
            }
        }
    }
}
#pragma warning restore 1591
