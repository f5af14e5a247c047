/*
 * Holds a read-only list of items and gives the holder value equality, so two instances with
 * matching items compare and hash alike. The constructor keeps the list reference it is given.
 * Equals compares the two lists with StrawberryShake's ComparisonHelper.SequenceEqual, and
 * GetHashCode folds in the hash of each non-null item.
 */
using System;
using System.Collections.Generic;

namespace AtlasQLNS
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetControls_GetControls_ControlImplementationsCollectionSegment
        : global::System.IEquatable<GetControls_GetControls_ControlImplementationsCollectionSegment>, IGetControls_GetControls_ControlImplementationsCollectionSegment, IGetControls_GetControls
    {
        public GetControls_GetControls_ControlImplementationsCollectionSegment(global::System.Collections.Generic.IReadOnlyList<IGetControls_GetControls_Items> items)
        {
            Items = items;
        }

        public global::System.Collections.Generic.IReadOnlyList<IGetControls_GetControls_Items> Items { get; }

        public virtual global::System.Boolean Equals(GetControls_GetControls_ControlImplementationsCollectionSegment? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // The exact runtime types must match, so an instance of a subclass never equals an
            // instance of this class, even when both hold the same items.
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
            return Equals((GetControls_GetControls_ControlImplementationsCollectionSegment)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                // The hash starts at 5 and XORs in 397 times each non-null item's hash. XOR
                // ignores order, so the same items in another order give the same hash, and equal
                // lists always hash alike.
                var hashCode = 5;
                if (Items is not null)
                {
                    foreach (var item in Items)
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
