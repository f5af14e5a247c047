/*
 * Bundles a security plan with init-only control implementations and an untyped IQueryable of
 * objectives.
 */
using System.Collections.Generic;
using System.Linq;
using atlas.Models;

namespace atlas.ViewModels
{
    public class FedRampCisCrmExportViewModel
    {
        public security_plans SecurityPlan { get; set; }
        public IEnumerable<controlImplementation> Controls { get; init; }

        public IQueryable Objectives { get; init; }
    }
}
