/*
 * Represents one scheduled assessment as an immutable value: an optional control id, planned start
 * and finish times, an optional status text and an optional nested facility object. Equals
 * compares these field by field and hands the facility comparison to that object's own Equals, so
 * equality reaches into the nested facility. GetHashCode follows the same fields and folds in the
 * facility's own hash.
 */
using System;

namespace AtlasQLNS
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetControls_GetControls_Items_Assessments_assessments
        : global::System.IEquatable<GetControls_GetControls_Items_Assessments_assessments>, IGetControls_GetControls_Items_Assessments_assessments, IGetControls_GetControls_Items_Assessments
    {
        public GetControls_GetControls_Items_Assessments_assessments(
            global::System.Int32? controlId,
            global::System.DateTimeOffset plannedStart,
            global::System.DateTimeOffset plannedFinish,
            global::System.String? status,
            IGetControls_GetControls_Items_Assessments_Facility? facility)
        {
            ControlId = controlId;
            PlannedStart = plannedStart;
            PlannedFinish = plannedFinish;
            Status = status;
            Facility = facility;
        }

        public global::System.Int32? ControlId { get; }

        public global::System.DateTimeOffset PlannedStart { get; }

        public global::System.DateTimeOffset PlannedFinish { get; }

        public global::System.String? Status { get; }

        public IGetControls_GetControls_Items_Assessments_Facility? Facility { get; }

        public virtual global::System.Boolean Equals(GetControls_GetControls_Items_Assessments_assessments? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType()) return false;
            // ControlId uses the lifted == operator, so two nulls are equal and null never equals
            // a number. The two times use DateTimeOffset.Equals, which compares the instant in
            // UTC, so 10:00+02:00 equals 08:00+00:00.
            return
                ControlId == other.ControlId &&
                PlannedStart.Equals(other.PlannedStart) &&
                PlannedFinish.Equals(other.PlannedFinish) &&
                ((Status is null && other.Status is null) ||
                    (Status is not null &&
                    Status.Equals(other.Status))) &&
                ((Facility is null && other.Facility is null) ||
                    (Facility is not null &&
                    Facility.Equals(other.Facility)));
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
            return Equals((GetControls_GetControls_Items_Assessments_assessments)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                // A null ControlId adds nothing. When ControlId is set, its hash is the plain
                // int's, so ControlId 2 contributes 397 * 2 = 794.
                if (ControlId is not null)
                {
                    hashCode ^= 397 * ControlId.GetHashCode();
                }

                // Both times are hashed by their UTC instant, as DateTimeOffset.Equals compares
                // them, so the same instant written with different offsets adds the same terms.
                hashCode ^= 397 * PlannedStart.GetHashCode();
                hashCode ^= 397 * PlannedFinish.GetHashCode();
                if (Status is not null)
                {
                    hashCode ^= 397 * Status.GetHashCode();
                }

                // The facility's term comes from its own GetHashCode override, so two equal
                // facility objects add the same value here.
                if (Facility is not null)
                {
                    hashCode ^= 397 * Facility.GetHashCode();
                }

                return hashCode;
            }
        }
    }
}
