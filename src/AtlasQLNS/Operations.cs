namespace AtlasQLNS
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetRisksWithMitigation_Risks_Items_risks : System.IEquatable<GetRisksWithMitigation_Risks_Items_risks>, IGetRisksWithMitigation_Risks_Items_risks, IGetRisksWithMitigation_Risks_Items
    {
        public GetRisksWithMitigation_Risks_Items_risks(
            string parentModule,
            int parentId,
            int id,
            string title,
            string riskStatement,
            string? riskSource,
            string status,
            System.DateTimeOffset? dateClosed,
            string? mitigation,
            string? operationalRequirements,
            string probability,
            string? residualRisk)
        {
            ParentModule = parentModule;
            ParentId = parentId;
            Id = id;
            Title = title;
            RiskStatement = riskStatement;
            RiskSource = riskSource;
            Status = status;
            DateClosed = dateClosed;
            Mitigation = mitigation;
            OperationalRequirements = operationalRequirements;
            Probability = probability;
            ResidualRisk = residualRisk;
        }

        public string ParentModule { get; }

        public int ParentId { get; }

        public int Id { get; }

        public string Title { get; }

        public string RiskStatement { get; }

        public string? RiskSource { get; }

        public string Status { get; }

        public System.DateTimeOffset? DateClosed { get; }

        public string? Mitigation { get; }

        public string? OperationalRequirements { get; }

        public string Probability { get; }

        public string? ResidualRisk { get; }

        public virtual bool Equals(GetRisksWithMitigation_Risks_Items_risks? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            if ((ParentModule == null && other.ParentModule == null) ||
                (ParentModule != null && ParentModule.Equals(other.ParentModule)))
            {
                if (ParentId == other.ParentId && Id == other.Id)
                {
                    if ((Title == null && other.Title == null) ||
                        (Title != null && Title.Equals(other.Title)))
                    {
                        if (RiskStatement.Equals(other.RiskStatement))
                        {
                            if ((RiskSource == null && other.RiskSource == null) ||
                                (RiskSource != null && RiskSource.Equals(other.RiskSource)))
                            {
                                if (Status.Equals(other.Status))
                                {
                                    if ((!DateClosed.HasValue && !other.DateClosed.HasValue) ||
                                        (DateClosed.HasValue && DateClosed.Equals(other.DateClosed)))
                                    {
                                        if ((Mitigation == null && other.Mitigation == null) ||
                                            (Mitigation != null && Mitigation.Equals(other.Mitigation)))
                                        {
                                            if ((OperationalRequirements == null &&
                                                 other.OperationalRequirements == null) ||
                                                (OperationalRequirements != null &&
                                                 OperationalRequirements.Equals(other.OperationalRequirements)))
                                            {
                                                if (Probability.Equals(other.Probability))
                                                {
                                                    return (ResidualRisk == null && other.ResidualRisk == null) ||
                                                           (ResidualRisk != null &&
                                                            ResidualRisk.Equals(other.ResidualRisk));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetRisksWithMitigation_Risks_Items_risks)obj);
        }

        public override int GetHashCode()
        {
            var hashCode = 5;
            if (ParentModule != null)
            {
                hashCode ^= 397 * ParentModule.GetHashCode();
            }

            hashCode ^= 397 * ParentId.GetHashCode();
            hashCode ^= 397 * Id.GetHashCode();
            if (Title != null)
            {
                hashCode ^= 397 * Title.GetHashCode();
            }

            hashCode ^= 397 * RiskStatement.GetHashCode();
            if (RiskSource != null)
            {
                hashCode ^= 397 * RiskSource.GetHashCode();
            }

            hashCode ^= 397 * Status.GetHashCode();
            if (DateClosed.HasValue)
            {
                hashCode ^= 397 * DateClosed.GetHashCode();
            }

            if (Mitigation != null)
            {
                hashCode ^= 397 * Mitigation.GetHashCode();
            }

            if (OperationalRequirements != null)
            {
                hashCode ^= 397 * OperationalRequirements.GetHashCode();
            }

            hashCode ^= 397 * Probability.GetHashCode();
            if (ResidualRisk != null)
            {
                hashCode ^= 397 * ResidualRisk.GetHashCode();
            }

            return hashCode;
        }
    }
}
namespace AtlasQLNS
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetLawsAndRegulations_References_ReferencesCollectionSegment :
        System.IEquatable<GetLawsAndRegulations_References_ReferencesCollectionSegment>,
        IGetLawsAndRegulations_References_ReferencesCollectionSegment,
        IGetLawsAndRegulations_References
    {
        public GetLawsAndRegulations_References_ReferencesCollectionSegment(
            System.Collections.Generic.IReadOnlyList<IGetLawsAndRegulations_References_Items> items)
        {
            Items = items;
        }

        public System.Collections.Generic.IReadOnlyList<IGetLawsAndRegulations_References_Items> Items { get; }

        public virtual bool Equals(GetLawsAndRegulations_References_ReferencesCollectionSegment? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items);
        }

        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetLawsAndRegulations_References_ReferencesCollectionSegment)obj);
        }

        public override int GetHashCode()
        {
            var hashCode = 5;
            if (Items != null)
            {
                foreach (var valueItems in Items)
                {
                    if (valueItems != null)
                    {
                        hashCode ^= 397 * valueItems.GetHashCode();
                    }
                }
            }

            return hashCode;
        }
    }
}
namespace AtlasQLNS
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetLawsAndRegulations_References_Items_References :
        System.IEquatable<GetLawsAndRegulations_References_Items_References>,
        IGetLawsAndRegulations_References_Items_References,
        IGetLawsAndRegulations_References_Items
    {
        public GetLawsAndRegulations_References_Items_References(
            int id,
            string title,
            string? identificationNumber,
            string link,
            string referenceType,
            string? version,
            System.DateTimeOffset? datePublished)
        {
            Id = id;
            Title = title;
            IdentificationNumber = identificationNumber;
            Link = link;
            ReferenceType = referenceType;
            Version = version;
            DatePublished = datePublished;
        }

        public int Id { get; }

        public string Title { get; }

        public string? IdentificationNumber { get; }

        public string Link { get; }

        public string ReferenceType { get; }

        public string? Version { get; }

        public System.DateTimeOffset? DatePublished { get; }

        public virtual bool Equals(GetLawsAndRegulations_References_Items_References? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            if (Id == other.Id && Title.Equals(other.Title))
            {
                if ((IdentificationNumber == null && other.IdentificationNumber == null) ||
                    (IdentificationNumber != null && IdentificationNumber.Equals(other.IdentificationNumber)))
                {
                    if (Link.Equals(other.Link) && ReferenceType.Equals(other.ReferenceType))
                    {
                        if ((Version == null && other.Version == null) ||
                            (Version != null && Version.Equals(other.Version)))
                        {
                            if (DatePublished.HasValue || other.DatePublished.HasValue)
                            {
                                if (DatePublished.HasValue)
                                {
                                    return DatePublished.Equals(other.DatePublished);
                                }

                                return false;
                            }

                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetLawsAndRegulations_References_Items_References)obj);
        }

        public override int GetHashCode()
        {
            var hashCode = 5;
            hashCode ^= 397 * Id.GetHashCode();
            hashCode ^= 397 * Title.GetHashCode();
            if (IdentificationNumber != null)
            {
                hashCode ^= 397 * IdentificationNumber.GetHashCode();
            }

            hashCode ^= 397 * Link.GetHashCode();
            hashCode ^= 397 * ReferenceType.GetHashCode();
            if (Version != null)
            {
                hashCode ^= 397 * Version.GetHashCode();
            }

            if (DatePublished.HasValue)
            {
                hashCode ^= 397 * DatePublished.GetHashCode();
            }

            return hashCode;
        }
    }
}
namespace AtlasQLNS
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetStandardsAndGuidance_References_ReferencesCollectionSegment :
        System.IEquatable<GetStandardsAndGuidance_References_ReferencesCollectionSegment>,
        IGetStandardsAndGuidance_References_ReferencesCollectionSegment,
        IGetStandardsAndGuidance_References
    {
        public GetStandardsAndGuidance_References_ReferencesCollectionSegment(
            System.Collections.Generic.IReadOnlyList<IGetStandardsAndGuidance_References_Items> items)
        {
            Items = items;
        }

        public System.Collections.Generic.IReadOnlyList<IGetStandardsAndGuidance_References_Items> Items { get; }

        public virtual bool Equals(GetStandardsAndGuidance_References_ReferencesCollectionSegment? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items);
        }

        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetStandardsAndGuidance_References_ReferencesCollectionSegment)obj);
        }

        public override int GetHashCode()
        {
            var hashCode = 5;
            if (Items != null)
            {
                foreach (var valueItems in Items)
                {
                    if (valueItems != null)
                    {
                        hashCode ^= 397 * valueItems.GetHashCode();
                    }
                }
            }

            return hashCode;
        }
    }
}
namespace AtlasQLNS
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetStandardsAndGuidance_References_Items_References :
        System.IEquatable<GetStandardsAndGuidance_References_Items_References>,
        IGetStandardsAndGuidance_References_Items_References,
        IGetStandardsAndGuidance_References_Items
    {
        public GetStandardsAndGuidance_References_Items_References(
            int id,
            string title,
            string? identificationNumber,
            string link,
            string referenceType,
            string? version,
            System.DateTimeOffset? datePublished)
        {
            Id = id;
            Title = title;
            IdentificationNumber = identificationNumber;
            Link = link;
            ReferenceType = referenceType;
            Version = version;
            DatePublished = datePublished;
        }

        public int Id { get; }

        public string Title { get; }

        public string? IdentificationNumber { get; }

        public string Link { get; }

        public string ReferenceType { get; }

        public string? Version { get; }

        public System.DateTimeOffset? DatePublished { get; }

        public virtual bool Equals(GetStandardsAndGuidance_References_Items_References? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            if (Id == other.Id && Title.Equals(other.Title))
            {
                if ((IdentificationNumber == null && other.IdentificationNumber == null) ||
                    (IdentificationNumber != null && IdentificationNumber.Equals(other.IdentificationNumber)))
                {
                    if (Link.Equals(other.Link) && ReferenceType.Equals(other.ReferenceType))
                    {
                        if ((Version == null && other.Version == null) ||
                            (Version != null && Version.Equals(other.Version)))
                        {
                            if (DatePublished.HasValue || other.DatePublished.HasValue)
                            {
                                if (DatePublished.HasValue)
                                {
                                    return DatePublished.Equals(other.DatePublished);
                                }

                                return false;
                            }

                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetStandardsAndGuidance_References_Items_References)obj);
        }

        public override int GetHashCode()
        {
            var hashCode = 5;
            hashCode ^= 397 * Id.GetHashCode();
            hashCode ^= 397 * Title.GetHashCode();
            if (IdentificationNumber != null)
            {
                hashCode ^= 397 * IdentificationNumber.GetHashCode();
            }

            hashCode ^= 397 * Link.GetHashCode();
            hashCode ^= 397 * ReferenceType.GetHashCode();
            if (Version != null)
            {
                hashCode ^= 397 * Version.GetHashCode();
            }

            if (DatePublished.HasValue)
            {
                hashCode ^= 397 * DatePublished.GetHashCode();
            }

            return hashCode;
        }
    }
}
namespace AtlasQLNS
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetMasterAssessmentById_GetMasterAssessmentById_MasterAssessmentsCollectionSegment :
        System.IEquatable<GetMasterAssessmentById_GetMasterAssessmentById_MasterAssessmentsCollectionSegment>,
        IGetMasterAssessmentById_GetMasterAssessmentById_MasterAssessmentsCollectionSegment,
        IGetMasterAssessmentById_GetMasterAssessmentById
    {
        public GetMasterAssessmentById_GetMasterAssessmentById_MasterAssessmentsCollectionSegment(
            System.Collections.Generic.IReadOnlyList<IGetMasterAssessmentById_GetMasterAssessmentById_Items> items)
        {
            Items = items;
        }

        public System.Collections.Generic.IReadOnlyList<IGetMasterAssessmentById_GetMasterAssessmentById_Items>
            Items { get; }

        public virtual bool Equals(
            GetMasterAssessmentById_GetMasterAssessmentById_MasterAssessmentsCollectionSegment? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items);
        }

        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetMasterAssessmentById_GetMasterAssessmentById_MasterAssessmentsCollectionSegment)obj);
        }

        public override int GetHashCode()
        {
            var hashCode = 5;
            if (Items != null)
            {
                foreach (var valueItems in Items)
                {
                    if (valueItems != null)
                    {
                        hashCode ^= 397 * valueItems.GetHashCode();
                    }
                }
            }

            return hashCode;
        }
    }
}
