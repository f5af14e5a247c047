/*
 * Represents one control implementation as an immutable value: three integer ids, an optional last
 * result text, an optional last-assessed time and an optional list of assessment objects. Equals
 * compares the scalar fields first, then compares the assessment lists with StrawberryShake's
 * ComparisonHelper.SequenceEqual. GetHashCode mixes the scalar fields and then the hash of every
 * non-null assessment, following the same fields that Equals reads.
 */
using System;
using System.Collections.Generic;

namespace AtlasQLNS
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetControls_GetControls_Items_controlImplementation
        : global::System.IEquatable<GetControls_GetControls_Items_controlImplementation>, IGetControls_GetControls_Items_controlImplementation, IGetControls_GetControls_Items
    {
        public GetControls_GetControls_Items_controlImplementation(
            global::System.Int32 id,
            global::System.Int32 controlID,
            global::System.Int32 parentId,
            global::System.String? lastAssessmentResult,
            global::System.DateTimeOffset? dateLastAssessed,
            global::System.Collections.Generic.IReadOnlyList<IGetControls_GetControls_Items_Assessments>? assessments)
        {
            Id = id;
            ControlID = controlID;
            ParentId = parentId;
            LastAssessmentResult = lastAssessmentResult;
            DateLastAssessed = dateLastAssessed;
            Assessments = assessments;
        }

        public global::System.Int32 Id { get; }

        public global::System.Int32 ControlID { get; }

        public global::System.Int32 ParentId { get; }

        public global::System.String? LastAssessmentResult { get; }

        public global::System.DateTimeOffset? DateLastAssessed { get; }

        public global::System.Collections.Generic.IReadOnlyList<IGetControls_GetControls_Items_Assessments>? Assessments { get; }

        public virtual global::System.Boolean Equals(GetControls_GetControls_Items_controlImplementation? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Runtime types must be identical before any field is read, so a derived type never
            // equals this type.
            if (other.GetType() != GetType()) return false;
            // DateLastAssessed matches when both values are empty or both hold the same UTC
            // instant. LastAssessmentResult matches on ordinal, case-sensitive text, or when both
            // are null.
            return
                Id.Equals(other.Id) &&
                ControlID.Equals(other.ControlID) &&
                ParentId.Equals(other.ParentId) &&
                ((LastAssessmentResult is null && other.LastAssessmentResult is null) ||
                    (LastAssessmentResult is not null &&
                    LastAssessmentResult.Equals(other.LastAssessmentResult))) &&
                ((!DateLastAssessed.HasValue && !other.DateLastAssessed.HasValue) || (DateLastAssessed.HasValue && DateLastAssessed.Equals(other.DateLastAssessed))) &&
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Assessments, other.Assessments);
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

            if (obj.GetType() != GetType()) return false;
            return Equals((GetControls_GetControls_Items_controlImplementation)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                // For example, Id 1 turns the starting 5 into 5 XOR 397 = 392. ControlID and
                // ParentId are then mixed in with the same multiplier.
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * ControlID.GetHashCode();
                hashCode ^= 397 * ParentId.GetHashCode();
                if (LastAssessmentResult is not null)
                {
                    hashCode ^= 397 * LastAssessmentResult.GetHashCode();
                }

                // A missing DateLastAssessed adds nothing; a present one adds the hash of its
                // DateTimeOffset value.
                if (DateLastAssessed.HasValue)
                {
                    hashCode ^= 397 * DateLastAssessed.GetHashCode();
                }

                // Each non-null assessment adds 397 times its hash. Because XOR ignores order, the
                // same assessments in another order give the same hash even though the lists may
                // compare unequal; such lists only share a hash.
                if (Assessments is not null)
                {
                    foreach (var item in Assessments)
                    {
                        if (item is not null)
                        {
                            hashCode ^= 397 * item.GetHashCode();
                        }
                    }
                }

                return hashCode;
            }
        }
    }
}
