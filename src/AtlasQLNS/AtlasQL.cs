/*
 * Bundles sixteen query objects behind one IAtlasQL instance, so callers reach every query through
 * a single object. The constructor receives each query, rejects any null one and keeps it in a
 * readonly field. Each property then hands back that same stored instance on every read. The class
 * holds no other state and does no work of its own. Because the fields are set only in the
 * constructor, no property can return null once construction succeeds.
 */
using System;
using System.Runtime.CompilerServices;
using AtlasQLNS;
using AtlasQLNS.State;
using StrawberryShake;
using StrawberryShake.Serialization;
using Microsoft.Extensions.DependencyInjection;

namespace AtlasQLNS
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class AtlasQL
        : IAtlasQL
    {
        /// <summary>
        /// One readonly field per query. Each is assigned exactly once in the constructor and
        /// shared by every caller that reads the matching property.
        /// </summary>
        private readonly IGetSystemRolesQuery _getSystemRoles;
        private readonly IGetSSPStandardsAndGuidanceQuery _getSSPStandardsAndGuidance;
        private readonly IGetPortsQuery _getPorts;
        private readonly IGetInterConnectsQuery _getInterConnects;
        private readonly IGetControlImplementationsQuery _getControlImplementations;
        private readonly IGetAssetsQuery _getAssets;
        private readonly IGetComponentsQuery _getComponents;
        private readonly IGetStakeHoldersQuery _getStakeHolders;
        private readonly IGetSecurityPlanInfoQuery _getSecurityPlanInfo;
        private readonly IGetControlsQuery _getControls;
        private readonly IGetRisksByStatusQuery _getRisksByStatus;
        private readonly IGetRisksWithMitigationQuery _getRisksWithMitigation;
        private readonly IGetLawsAndRegulationsQuery _getLawsAndRegulations;
        private readonly IGetStandardsAndGuidanceQuery _getStandardsAndGuidance;
        private readonly IGetMasterAssessmentByIdQuery _getMasterAssessmentById;
        private readonly IGetConditionsQuery _getConditions;

        /// <summary>
        /// All sixteen queries are required and none has a default, so a caller, or a container
        /// resolving this type, must supply every one. A null argument stops construction with
        /// ArgumentNullException, so no half-built instance can exist.
        /// </summary>
        public AtlasQL(IGetSystemRolesQuery getSystemRoles, IGetSSPStandardsAndGuidanceQuery getSSPStandardsAndGuidance, IGetPortsQuery getPorts, IGetInterConnectsQuery getInterConnects, IGetControlImplementationsQuery getControlImplementations, IGetAssetsQuery getAssets, IGetComponentsQuery getComponents, IGetStakeHoldersQuery getStakeHolders, IGetSecurityPlanInfoQuery getSecurityPlanInfo, IGetControlsQuery getControls, IGetRisksByStatusQuery getRisksByStatus, IGetRisksWithMitigationQuery getRisksWithMitigation, IGetLawsAndRegulationsQuery getLawsAndRegulations, IGetStandardsAndGuidanceQuery getStandardsAndGuidance, IGetMasterAssessmentByIdQuery getMasterAssessmentById, IGetConditionsQuery getConditions)
        {
            // The checks run in parameter order, so when several arguments are null the exception
            // names the first one in this list, for example getPorts before getAssets.
            _getSystemRoles = getSystemRoles ?? throw new ArgumentNullException(nameof(getSystemRoles));
            _getSSPStandardsAndGuidance = getSSPStandardsAndGuidance ?? throw new ArgumentNullException(nameof(getSSPStandardsAndGuidance));
            _getPorts = getPorts ?? throw new ArgumentNullException(nameof(getPorts));
            _getInterConnects = getInterConnects ?? throw new ArgumentNullException(nameof(getInterConnects));
            _getControlImplementations = getControlImplementations ?? throw new ArgumentNullException(nameof(getControlImplementations));
            _getAssets = getAssets ?? throw new ArgumentNullException(nameof(getAssets));
            _getComponents = getComponents ?? throw new ArgumentNullException(nameof(getComponents));
            _getStakeHolders = getStakeHolders ?? throw new ArgumentNullException(nameof(getStakeHolders));
            _getSecurityPlanInfo = getSecurityPlanInfo ?? throw new ArgumentNullException(nameof(getSecurityPlanInfo));
            _getControls = getControls ?? throw new ArgumentNullException(nameof(getControls));
            _getRisksByStatus = getRisksByStatus ?? throw new ArgumentNullException(nameof(getRisksByStatus));
            _getRisksWithMitigation = getRisksWithMitigation ?? throw new ArgumentNullException(nameof(getRisksWithMitigation));
            _getLawsAndRegulations = getLawsAndRegulations ?? throw new ArgumentNullException(nameof(getLawsAndRegulations));
            _getStandardsAndGuidance = getStandardsAndGuidance ?? throw new ArgumentNullException(nameof(getStandardsAndGuidance));
            _getMasterAssessmentById = getMasterAssessmentById ?? throw new ArgumentNullException(nameof(getMasterAssessmentById));
            _getConditions = getConditions ?? throw new ArgumentNullException(nameof(getConditions));
        }

        /// <summary>
        /// Static and fixed, so it can be read without an instance and always yields the same text.
        /// </summary>
        public static string ClientName => "AtlasQL";

        /// <summary>
        /// Returns the stored instance rather than building a new one, so repeated reads give the
        /// same object.
        /// </summary>
        public IGetSystemRolesQuery GetSystemRoles => _getSystemRoles;

        public IGetSSPStandardsAndGuidanceQuery GetSSPStandardsAndGuidance => _getSSPStandardsAndGuidance;

        public IGetPortsQuery GetPorts => _getPorts;

        public IGetInterConnectsQuery GetInterConnects => _getInterConnects;

        public IGetControlImplementationsQuery GetControlImplementations => _getControlImplementations;

        public IGetAssetsQuery GetAssets => _getAssets;

        public IGetComponentsQuery GetComponents => _getComponents;

        public IGetStakeHoldersQuery GetStakeHolders => _getStakeHolders;

        public IGetSecurityPlanInfoQuery GetSecurityPlanInfo => _getSecurityPlanInfo;

        public IGetControlsQuery GetControls => _getControls;

        public IGetRisksByStatusQuery GetRisksByStatus => _getRisksByStatus;

        public IGetRisksWithMitigationQuery GetRisksWithMitigation => _getRisksWithMitigation;

        public IGetLawsAndRegulationsQuery GetLawsAndRegulations => _getLawsAndRegulations;

        public IGetStandardsAndGuidanceQuery GetStandardsAndGuidance => _getStandardsAndGuidance;

        public IGetMasterAssessmentByIdQuery GetMasterAssessmentById => _getMasterAssessmentById;

        public IGetConditionsQuery GetConditions => _getConditions;
    }
}
