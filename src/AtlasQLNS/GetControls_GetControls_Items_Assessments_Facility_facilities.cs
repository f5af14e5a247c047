/*
 * Represents a facility record as an immutable value: an integer Id plus six optional text fields,
 * all set once by the constructor. The typed Equals compares field by field; two nulls count as
 * equal, and a null never equals a string. The object overload reaches the typed Equals after a
 * type check. GetHashCode mixes the same fields and skips nulls, so objects that are equal under
 * Equals produce the same hash and can serve as dictionary keys or set members.
 */
using System;

namespace AtlasQLNS
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetControls_GetControls_Items_Assessments_Facility_facilities
        : global::System.IEquatable<GetControls_GetControls_Items_Assessments_Facility_facilities>, IGetControls_GetControls_Items_Assessments_Facility_facilities, IGetControls_GetControls_Items_Assessments_Facility
    {
        public GetControls_GetControls_Items_Assessments_Facility_facilities(
            global::System.Int32 id,
            global::System.String? name,
            global::System.String? address,
            global::System.String? city,
            global::System.String? state,
            global::System.String? zipCode,
            global::System.String? description)
        {
            Id = id;
            Name = name;
            Address = address;
            City = city;
            State = state;
            ZipCode = zipCode;
            Description = description;
        }

        public global::System.Int32 Id { get; }

        public global::System.String? Name { get; }

        public global::System.String? Address { get; }

        public global::System.String? City { get; }

        public global::System.String? State { get; }

        public global::System.String? ZipCode { get; }

        public global::System.String? Description { get; }

        public virtual global::System.Boolean Equals(GetControls_GetControls_Items_Assessments_Facility_facilities? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Instances are equal only when their runtime types are identical, so a subclass
            // instance never equals a base instance, even with the same fields.
            if (other.GetType() != GetType()) return false;
            // String.Equals here is ordinal and case-sensitive, so "abc" and "ABC" differ. Each
            // optional field matches only when both values are null or both hold the same text;
            // the && chain stops at the first field that differs.
            return
                Id.Equals(other.Id) &&
                ((Name is null && other.Name is null) ||
                    (Name is not null &&
                    Name.Equals(other.Name))) &&
                ((Address is null && other.Address is null) ||
                    (Address is not null &&
                    Address.Equals(other.Address))) &&
                ((City is null && other.City is null) ||
                    (City is not null &&
                    City.Equals(other.City))) &&
                ((State is null && other.State is null) ||
                    (State is not null &&
                    State.Equals(other.State))) &&
                ((ZipCode is null && other.ZipCode is null) ||
                    (ZipCode is not null &&
                    ZipCode.Equals(other.ZipCode))) &&
                ((Description is null && other.Description is null) ||
                    (Description is not null &&
                    Description.Equals(other.Description)));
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

            // The type check makes the cast below valid and keeps this overload consistent with
            // the typed Equals.
            if (obj.GetType() != GetType()) return false;
            return Equals((GetControls_GetControls_Items_Assessments_Facility_facilities)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            // unchecked lets 397 times a large hash wrap around instead of throwing when the
            // project enables overflow checking.
            unchecked
            {
                var hashCode = 5;
                // Int32's hash is the value itself. For example, Id 3 adds 397 * 3 = 1191, and 5
                // XOR 1191 = 1186.
                hashCode ^= 397 * Id.GetHashCode();
                // Null fields are skipped rather than hashed, which keeps the result consistent
                // with Equals, where a null field matches only another null.
                if (Name is not null)
                {
                    hashCode ^= 397 * Name.GetHashCode();
                }

                if (Address is not null)
                {
                    hashCode ^= 397 * Address.GetHashCode();
                }

                if (City is not null)
                {
                    hashCode ^= 397 * City.GetHashCode();
                }

                if (State is not null)
                {
                    hashCode ^= 397 * State.GetHashCode();
                }

                if (ZipCode is not null)
                {
                    hashCode ^= 397 * ZipCode.GetHashCode();
                }

                if (Description is not null)
                {
                    hashCode ^= 397 * Description.GetHashCode();
                }

                return hashCode;
            }
        }
    }
}
