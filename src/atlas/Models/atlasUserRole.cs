using Microsoft.AspNetCore.Identity;

namespace atlas.Models
{
    /// <summary>
    /// A user's membership of a role, with both ends reachable (the Identity store's user-role row).
    /// </summary>
    public partial class atlasUserRole : IdentityUserRole<string>
    {
        public virtual atlasUser User { get; set; }

        public virtual IdentityRole Role { get; set; }
    }
}
