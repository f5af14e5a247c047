using Microsoft.AspNetCore.Identity;

namespace atlas.Models
{
    public partial class atlasRole : IdentityRole
    {

    }
}
