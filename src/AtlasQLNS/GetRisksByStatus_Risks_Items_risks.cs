/*
 * Represents one risk record as an immutable value with twelve fields: two integer ids, an
 * optional closing time and nine strings, three of them declared non-nullable. Equals walks all
 * twelve fields in constructor order and treats a nullable field as matching when both sides are
 * null. GetHashCode mixes the same fields, so equal records hash alike. The object overload of
 * Equals checks the type, casts and then calls the typed overload.
 */
using System;

namespace AtlasQLNS
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetRisksByStatus_Risks_Items_risks
        : global::System.IEquatable<GetRisksByStatus_Risks_Items_risks>, IGetRisksByStatus_Risks_Items_risks, IGetRisksByStatus_Risks_Items
    {
        /// <summary>
        /// The constructor stores its values without checks. RiskStatement, Status and Probability
        /// are non-nullable strings, and Equals and GetHashCode call methods on them directly, so
        /// both rely on callers passing non-null text for these three.
        /// </summary>
        public GetRisksByStatus_Risks_Items_risks(
            global::System.String? parentModule,
            global::System.Int32 parentId,
            global::System.Int32 id,
            global::System.String? title,
            global::System.String riskStatement,
            global::System.String? riskSource,
            global::System.String status,
            global::System.DateTimeOffset? dateClosed,
            global::System.String? mitigation,
            global::System.String? operationalRequirements,
            global::System.String probability,
            global::System.String? residualRisk)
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

        public global::System.String? ParentModule { get; }

        public global::System.Int32 ParentId { get; }

        public global::System.Int32 Id { get; }

        public global::System.String? Title { get; }

        public global::System.String RiskStatement { get; }

        public global::System.String? RiskSource { get; }

        public global::System.String Status { get; }

        public global::System.DateTimeOffset? DateClosed { get; }

        public global::System.String? Mitigation { get; }

        public global::System.String? OperationalRequirements { get; }

        public global::System.String Probability { get; }

        public global::System.String? ResidualRisk { get; }

        public virtual global::System.Boolean Equals(GetRisksByStatus_Risks_Items_risks? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // An exact runtime type match is required, so a subclass with equal fields still
            // compares unequal.
            if (other.GetType() != GetType()) return false;
            // The comparisons short-circuit from left to right, so the first differing field ends
            // the check. Strings compare ordinally and case-sensitively, so Status "Open" and
            // "open" differ. DateClosed matches on the UTC instant, or when both values are empty.
            return
                ((ParentModule is null && other.ParentModule is null) ||
                    (ParentModule is not null &&
                    ParentModule.Equals(other.ParentModule))) &&
                ParentId.Equals(other.ParentId) &&
                Id.Equals(other.Id) &&
                ((Title is null && other.Title is null) ||
                    (Title is not null &&
                    Title.Equals(other.Title))) &&
                RiskStatement.Equals(other.RiskStatement) &&
                ((RiskSource is null && other.RiskSource is null) ||
                    (RiskSource is not null &&
                    RiskSource.Equals(other.RiskSource))) &&
                Status.Equals(other.Status) &&
                ((!DateClosed.HasValue && !other.DateClosed.HasValue) || (DateClosed.HasValue && DateClosed.Equals(other.DateClosed))) &&
                ((Mitigation is null && other.Mitigation is null) ||
                    (Mitigation is not null &&
                    Mitigation.Equals(other.Mitigation))) &&
                ((OperationalRequirements is null && other.OperationalRequirements is null) ||
                    (OperationalRequirements is not null &&
                    OperationalRequirements.Equals(other.OperationalRequirements))) &&
                Probability.Equals(other.Probability) &&
                ((ResidualRisk is null && other.ResidualRisk is null) ||
                    (ResidualRisk is not null &&
                    ResidualRisk.Equals(other.ResidualRisk)));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // Because the types match, the cast below is valid.
            if (obj.GetType() != GetType()) return false;
            return Equals((GetRisksByStatus_Risks_Items_risks)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                // Null strings and an empty DateClosed are skipped, while the three non-nullable
                // strings and both ints are always mixed in.
                var hashCode = 5;
                if (ParentModule is not null)
                {
                    hashCode ^= 397 * ParentModule.GetHashCode();
                }

                // For example, with ParentModule null, ParentId 2 adds 397 * 2 = 794, so 5 becomes
                // 799. Id 3 then adds 1191, giving 799 XOR 1191 = 1976 before the strings are
                // mixed in.
                hashCode ^= 397 * ParentId.GetHashCode();
                hashCode ^= 397 * Id.GetHashCode();
                if (Title is not null)
                {
                    hashCode ^= 397 * Title.GetHashCode();
                }

                // RiskStatement is hashed without a null check, so a null value here throws a
                // NullReferenceException.
                hashCode ^= 397 * RiskStatement.GetHashCode();
                if (RiskSource is not null)
                {
                    hashCode ^= 397 * RiskSource.GetHashCode();
                }

                hashCode ^= 397 * Status.GetHashCode();
                // DateClosed's hash is that of its UTC instant, which matches how Equals compares
                // it.
                if (DateClosed.HasValue)
                {
                    hashCode ^= 397 * DateClosed.GetHashCode();
                }

                if (Mitigation is not null)
                {
                    hashCode ^= 397 * Mitigation.GetHashCode();
                }

                if (OperationalRequirements is not null)
                {
                    hashCode ^= 397 * OperationalRequirements.GetHashCode();
                }

                hashCode ^= 397 * Probability.GetHashCode();
                if (ResidualRisk is not null)
                {
                    hashCode ^= 397 * ResidualRisk.GetHashCode();
                }

                return hashCode;
            }
        }
    }
}
