/*
 * Treats two SoftwareInventory items as equal when Name and Version match by ordinal,
 * case-sensitive string equality, for any API taking an IEqualityComparer.
 */
using atlas.Models;

namespace atlas.Services {
    public class SoftwareInventoryComparer : IEqualityComparer<SoftwareInventory> {

        public bool Equals(SoftwareInventory x, SoftwareInventory y) {
            if (ReferenceEquals(x, y)) return true;
            if (x is null || y is null) return false;

            return x.Name == y.Name && x.Version == y.Version;
        }
        /// <summary>
        /// Hashes the same two fields Equals compares, a null field counting as 0, so equal items
        /// hash alike; overflow wraps.
        /// </summary>
        public int GetHashCode(SoftwareInventory obj) {
            unchecked {
                int hashCode = 17;
                hashCode = (hashCode * 23) + (obj.Name != null ? obj.Name.GetHashCode() : 0);
                hashCode = (hashCode * 23) + (obj.Version != null ? obj.Version.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
