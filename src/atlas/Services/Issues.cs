/*
 * Exposes IssueUpdateModel under the name Issues, adding no members.
 */
using atlas.Models;
using Atlas.Application.Models;

namespace atlas.Services
{
    public class Issues : IssueUpdateModel
    {
        public Issues() : base() { }

    }
}
