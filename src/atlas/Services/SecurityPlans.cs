/*
 * Exposes security_plans under the name SecurityPlans, adding no members.
 */
using atlas.Models;

namespace atlas.Services
{
    public class SecurityPlans : security_plans 
    {
        public SecurityPlans() : base() { }
    }
}
