using System.Collections.Generic;
using atlas.Models;
using Atlas.ResponseModels;
using AssetResponseModel = Atlas.ResponseModels.AssetResponseModel;

namespace atlas.ViewModels
{
    public class EmassPoamsExportViewModel
    {
        public security_plans SecurityPlan { get; set; }
        /// <summary>
        /// Init-only collections are fixed once the export model is built; SecurityPlan, users, and the
        /// issues, their comments and component (which the component export narrows to its items) stay settable.
        /// </summary>
        public IEnumerable<comments> Comments { get; set; }
        public IEnumerable<issues> Issues { get; set; }
        public Models.Components Component { get; set; }
        public IEnumerable<AssetResponseModel> Assets { get; init; }
        /// <summary>
        /// Exporter and Owner can differ; both are carried for the exported sheet.
        /// </summary>
        public atlasUser Exporter { get; set; }
        public atlasUser Owner { get; set; }
        /// <summary>
        /// The issues' risks (by issue id), risk mappings (by risk id) and milestones (by issue id), read
        /// by the POA&amp;M row mapping.
        /// </summary>
        public Dictionary<int, List<risks>> Risks { get; init; }
        public Dictionary<int?, List<RiskIssueMappings>> RiskMappings { get; init; }
        public Dictionary<int, List<Milestones>> Milestones { get; init; }
    }
}
