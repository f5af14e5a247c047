/*
 * Wraps a read-only list of risk items as an immutable value whose equality and hash depend on the
 * items. The constructor keeps the list reference it is given. After null, same-reference and
 * exact-type checks, Equals passes both lists to StrawberryShake's ComparisonHelper.SequenceEqual,
 * and GetHashCode folds in each item's hash.
 */
using System;
using System.Collections.Generic;

namespace AtlasQLNS
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetRisksByStatus_Risks_RisksCollectionSegment
        : global::System.IEquatable<GetRisksByStatus_Risks_RisksCollectionSegment>, IGetRisksByStatus_Risks_RisksCollectionSegment, IGetRisksByStatus_Risks
    {
        public GetRisksByStatus_Risks_RisksCollectionSegment(global::System.Collections.Generic.IReadOnlyList<IGetRisksByStatus_Risks_Items> items)
        {
            Items = items;
        }

        public global::System.Collections.Generic.IReadOnlyList<IGetRisksByStatus_Risks_Items> Items { get; }

        public virtual global::System.Boolean Equals(GetRisksByStatus_Risks_RisksCollectionSegment? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // The types must match exactly, so a subclass instance with the same items is not
            // equal.
            if (other.GetType() != GetType()) return false;
            return
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items);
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
            return Equals((GetRisksByStatus_Risks_RisksCollectionSegment)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                // Items is declared non-nullable but is still checked here. Null items are
                // skipped, so a list holding only nulls hashes to 5, just like an empty list.
                if (Items is not null)
                {
                    foreach (var item in Items)
                    {
                        if (item is not null)
                        {
                            // Two identical items cancel under XOR, so a list of the same item
                            // twice also hashes to 5; Equals still tells these lists apart.
                            hashCode ^= 397 * item.GetHashCode();
                        }
                    }
                }

                return hashCode;
            }
        }
    }
}
