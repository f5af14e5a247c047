#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS0414
#pragma warning disable CS1591
#pragma warning disable CS8618

namespace AtlasQLNS.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public partial class GetControlsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.GetControlsResult>
    {
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.controlImplementationEntity, global::AtlasQLNS.GetControls_GetControls_Items_controlImplementation>
            _getControls_GetControls_Items_ControlImplementationFromcontrolImplementationEntityMapper;

        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.assessmentsEntity, global::AtlasQLNS.GetControls_GetControls_Items_Assessments_assessments>
            _getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper;

        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.facilitiesEntity, global::AtlasQLNS.GetControls_GetControls_Items_Assessments_Facility_facilities>
            _getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper;

        public GetControlsResultFactory(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.controlImplementationEntity, global::AtlasQLNS.GetControls_GetControls_Items_controlImplementation>
                getControls_GetControls_Items_ControlImplementationFromcontrolImplementationEntityMapper,
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.assessmentsEntity, global::AtlasQLNS.GetControls_GetControls_Items_Assessments_assessments>
                getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper,
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.facilitiesEntity, global::AtlasQLNS.GetControls_GetControls_Items_Assessments_Facility_facilities>
                getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper)
        {
            _entityStore = entityStore ?? throw new System.ArgumentNullException(nameof(entityStore));
            _getControls_GetControls_Items_ControlImplementationFromcontrolImplementationEntityMapper = getControls_GetControls_Items_ControlImplementationFromcontrolImplementationEntityMapper ?? throw new System.ArgumentNullException(nameof(getControls_GetControls_Items_ControlImplementationFromcontrolImplementationEntityMapper));
            _getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper = getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper ?? throw new System.ArgumentNullException(nameof(getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper));
            _getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper = getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper ?? throw new System.ArgumentNullException(nameof(getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper));
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(IGetControlsResult);

        public global::AtlasQLNS.GetControlsResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            if (dataInfo is global::AtlasQLNS.State.GetControlsResultInfo resultInfo)
            {
                return new global::AtlasQLNS.GetControlsResult(
                    MapIGetControls_GetControls(resultInfo.GetControls, snapshot));
            }
            else
            {
                throw new System.ArgumentException("GetControlsResultInfo expected.");
            }
        }

        private global::AtlasQLNS.IGetControls_GetControls MapIGetControls_GetControls(
            global::AtlasQLNS.State.ControlImplementationsCollectionSegmentData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null)
            {
                return null;
            }

            global::AtlasQLNS.IGetControls_GetControls entity_ = null;

            if (data?.__typename.Equals("ControlImplementationsCollectionSegment", global::System.StringComparison.Ordinal) ?? false)
            {
                entity_ = new global::AtlasQLNS.GetControls_GetControls_ControlImplementationsCollectionSegment(
                    MapIGetControls_GetControls_ItemsArray(data.Items, snapshot));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return entity_;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetControls_GetControls_Items> MapIGetControls_GetControls_ItemsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?> list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            var entityIdList = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetControls_GetControls_Items>();

            foreach (global::StrawberryShake.EntityId? entityId in list)
            {
                entityIdList.Add(MapIGetControls_GetControls_Items(entityId, snapshot));
            }

            return entityIdList;
        }

        private global::AtlasQLNS.IGetControls_GetControls_Items MapIGetControls_GetControls_Items(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("controlImplementation", global::System.StringComparison.Ordinal))
            {
                return _getControls_GetControls_Items_ControlImplementationFromcontrolImplementationEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.controlImplementationEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }
            else
            {
                throw new System.NotSupportedException();
            }
        }

        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetControls_GetControls_Items_Assessments> MapIGetControls_GetControls_Items_AssessmentsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?> list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            var entityIdList = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetControls_GetControls_Items_Assessments>();

            foreach (global::StrawberryShake.EntityId? entityId in list)
            {
                entityIdList.Add(MapIGetControls_GetControls_Items_Assessments(entityId, snapshot));
            }

            return entityIdList;
        }

        private global::AtlasQLNS.IGetControls_GetControls_Items_Assessments MapIGetControls_GetControls_Items_Assessments(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("assessments", global::System.StringComparison.Ordinal))
            {
                return _getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.assessmentsEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }
            else
            {
                throw new System.NotSupportedException();
            }
        }

        private global::AtlasQLNS.IGetControls_GetControls_Items_Assessments_Facility MapIGetControls_GetControls_Items_Assessments_Facility(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("facilities", global::System.StringComparison.Ordinal))
            {
                return _getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.facilitiesEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }
            else
            {
                throw new System.NotSupportedException();
            }
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot) => Create(dataInfo, snapshot);
    }
}
namespace AtlasQLNS.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public partial class GetControlsResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        private readonly global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId>
            _entityIds;

        private readonly ulong _version;

        public GetControlsResultInfo(
            global::AtlasQLNS.State.ControlImplementationsCollectionSegmentData getControls,
            global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> entityIds,
            ulong version)
        {
            GetControls = getControls;

            _entityIds = entityIds ??
                         throw new System.ArgumentNullException(nameof(entityIds));

            _version = version;
        }

        public global::AtlasQLNS.State.ControlImplementationsCollectionSegmentData GetControls { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds =>
            _entityIds;

        public ulong Version => _version;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new GetControlsResultInfo(
                GetControls,
                _entityIds,
                version);
        }
    }
}
namespace AtlasQLNS.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public partial class GetRisksByStatusResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.GetRisksByStatusResult>
    {
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.risksEntity, global::AtlasQLNS.GetRisksByStatus_Risks_Items_risks>
            _getRisksByStatus_Risks_Items_RisksFromrisksEntityMapper;

        public GetRisksByStatusResultFactory(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.risksEntity, global::AtlasQLNS.GetRisksByStatus_Risks_Items_risks>
                getRisksByStatus_Risks_Items_RisksFromrisksEntityMapper)
        {
            _entityStore = entityStore ?? throw new System.ArgumentNullException(nameof(entityStore));
            _getRisksByStatus_Risks_Items_RisksFromrisksEntityMapper = getRisksByStatus_Risks_Items_RisksFromrisksEntityMapper ?? throw new System.ArgumentNullException(nameof(getRisksByStatus_Risks_Items_RisksFromrisksEntityMapper));
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(IGetRisksByStatusResult);

        public global::AtlasQLNS.GetRisksByStatusResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            if (dataInfo is global::AtlasQLNS.State.GetRisksByStatusResultInfo resultInfo)
            {
                return new global::AtlasQLNS.GetRisksByStatusResult(
                    MapIGetRisksByStatus_Risks(resultInfo.Risks, snapshot));
            }
            else
            {
                throw new System.ArgumentException("GetRisksByStatusResultInfo expected.");
            }
        }

        private global::AtlasQLNS.IGetRisksByStatus_Risks MapIGetRisksByStatus_Risks(
            global::AtlasQLNS.State.RisksCollectionSegmentData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null)
            {
                return null;
            }

            global::AtlasQLNS.IGetRisksByStatus_Risks entity_ = null;

            if (data?.__typename.Equals("RisksCollectionSegment", global::System.StringComparison.Ordinal) ?? false)
            {
                entity_ = new global::AtlasQLNS.GetRisksByStatus_Risks_RisksCollectionSegment(
                    MapIGetRisksByStatus_Risks_ItemsArray(data.Items, snapshot));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return entity_;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetRisksByStatus_Risks_Items> MapIGetRisksByStatus_Risks_ItemsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?> list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            var entityIdList = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetRisksByStatus_Risks_Items>();

            foreach (global::StrawberryShake.EntityId? entityId in list)
            {
                entityIdList.Add(MapIGetRisksByStatus_Risks_Items(entityId, snapshot));
            }

            return entityIdList;
        }

        private global::AtlasQLNS.IGetRisksByStatus_Risks_Items MapIGetRisksByStatus_Risks_Items(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("risks", global::System.StringComparison.Ordinal))
            {
                return _getRisksByStatus_Risks_Items_RisksFromrisksEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.risksEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }
            else
            {
                throw new System.NotSupportedException();
            }
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot) => Create(dataInfo, snapshot);
    }
}
namespace AtlasQLNS.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public partial class GetRisksByStatusResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        private readonly global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId>
            _entityIds;

        private readonly ulong _version;

        public GetRisksByStatusResultInfo(
            global::AtlasQLNS.State.RisksCollectionSegmentData risks,
            global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> entityIds,
            ulong version)
        {
            Risks = risks;

            _entityIds = entityIds ??
                         throw new System.ArgumentNullException(nameof(entityIds));

            _version = version;
        }

        public global::AtlasQLNS.State.RisksCollectionSegmentData Risks { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds =>
            _entityIds;

        public ulong Version => _version;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new GetRisksByStatusResultInfo(
                Risks,
                _entityIds,
                version);
        }
    }
}
namespace AtlasQLNS.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public partial class GetRisksWithMitigationResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.GetRisksWithMitigationResult>
    {
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.risksEntity, global::AtlasQLNS.GetRisksWithMitigation_Risks_Items_risks>
            _getRisksWithMitigation_Risks_Items_RisksFromrisksEntityMapper;

        public GetRisksWithMitigationResultFactory(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.risksEntity, global::AtlasQLNS.GetRisksWithMitigation_Risks_Items_risks>
                getRisksWithMitigation_Risks_Items_RisksFromrisksEntityMapper)
        {
            _entityStore = entityStore ?? throw new System.ArgumentNullException(nameof(entityStore));
            _getRisksWithMitigation_Risks_Items_RisksFromrisksEntityMapper = getRisksWithMitigation_Risks_Items_RisksFromrisksEntityMapper ?? throw new System.ArgumentNullException(nameof(getRisksWithMitigation_Risks_Items_RisksFromrisksEntityMapper));
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(IGetRisksWithMitigationResult);

        public global::AtlasQLNS.GetRisksWithMitigationResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            if (dataInfo is global::AtlasQLNS.State.GetRisksWithMitigationResultInfo resultInfo)
            {
                return new global::AtlasQLNS.GetRisksWithMitigationResult(
                    MapIGetRisksWithMitigation_Risks(resultInfo.Risks, snapshot));
            }
            else
            {
                throw new System.ArgumentException("GetRisksWithMitigationResultInfo expected.");
            }
        }

        private global::AtlasQLNS.IGetRisksWithMitigation_Risks MapIGetRisksWithMitigation_Risks(
            global::AtlasQLNS.State.RisksCollectionSegmentData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null)
            {
                return null;
            }

            global::AtlasQLNS.IGetRisksWithMitigation_Risks entity_ = null;

            if (data?.__typename.Equals("RisksCollectionSegment", global::System.StringComparison.Ordinal) ?? false)
            {
                entity_ =
                    new global::AtlasQLNS.GetRisksWithMitigation_Risks_RisksCollectionSegment(
                        MapIGetRisksWithMitigation_Risks_ItemsArray(data.Items, snapshot));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return entity_;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetRisksWithMitigation_Risks_Items> MapIGetRisksWithMitigation_Risks_ItemsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?> list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            var entityIdList = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetRisksWithMitigation_Risks_Items>();

            foreach (global::StrawberryShake.EntityId? entityId in list)
            {
                entityIdList.Add(MapIGetRisksWithMitigation_Risks_Items(entityId, snapshot));
            }

            return entityIdList;
        }

        private global::AtlasQLNS.IGetRisksWithMitigation_Risks_Items MapIGetRisksWithMitigation_Risks_Items(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("risks", global::System.StringComparison.Ordinal))
            {
                return _getRisksWithMitigation_Risks_Items_RisksFromrisksEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.risksEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }
            else
            {
                throw new System.NotSupportedException();
            }
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot) => Create(dataInfo, snapshot);
    }
}
namespace AtlasQLNS.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public partial class GetRisksWithMitigationResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        private readonly global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId>
            _entityIds;

        private readonly ulong _version;

        public GetRisksWithMitigationResultInfo(
            global::AtlasQLNS.State.RisksCollectionSegmentData risks,
            global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> entityIds,
            ulong version)
        {
            Risks = risks;

            _entityIds = entityIds ?? throw new System.ArgumentNullException(nameof(entityIds));

            _version = version;
        }

        public global::AtlasQLNS.State.RisksCollectionSegmentData Risks { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds =>
            _entityIds;

        public ulong Version => _version;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new GetRisksWithMitigationResultInfo(
                Risks,
                _entityIds,
                version);
        }
    }
}
namespace AtlasQLNS.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public partial class GetLawsAndRegulationsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.GetLawsAndRegulationsResult>
    {
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ReferencesEntity, global::AtlasQLNS.GetLawsAndRegulations_References_Items_References>
            _getLawsAndRegulations_References_Items_ReferencesFromReferencesEntityMapper;

        public GetLawsAndRegulationsResultFactory(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ReferencesEntity, global::AtlasQLNS.GetLawsAndRegulations_References_Items_References>
                getLawsAndRegulations_References_Items_ReferencesFromReferencesEntityMapper)
        {
            _entityStore = entityStore ?? throw new System.ArgumentNullException(nameof(entityStore));
            _getLawsAndRegulations_References_Items_ReferencesFromReferencesEntityMapper = getLawsAndRegulations_References_Items_ReferencesFromReferencesEntityMapper ?? throw new System.ArgumentNullException(nameof(getLawsAndRegulations_References_Items_ReferencesFromReferencesEntityMapper));
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(IGetLawsAndRegulationsResult);

        public global::AtlasQLNS.GetLawsAndRegulationsResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            if (dataInfo is global::AtlasQLNS.State.GetLawsAndRegulationsResultInfo resultInfo)
            {
                return new global::AtlasQLNS.GetLawsAndRegulationsResult(
                    MapIGetLawsAndRegulations_References(resultInfo.References, snapshot));
            }
            else
            {
                throw new System.ArgumentException("GetLawsAndRegulationsResultInfo expected.");
            }
        }

        private global::AtlasQLNS.IGetLawsAndRegulations_References MapIGetLawsAndRegulations_References(
            global::AtlasQLNS.State.ReferencesCollectionSegmentData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null)
            {
                return null;
            }

            global::AtlasQLNS.IGetLawsAndRegulations_References entity_ = null;

            if (data?.__typename.Equals("ReferencesCollectionSegment", global::System.StringComparison.Ordinal) ?? false)
            {
                entity_ =
                    new global::AtlasQLNS.GetLawsAndRegulations_References_ReferencesCollectionSegment(
                        MapIGetLawsAndRegulations_References_ItemsArray(data.Items, snapshot));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return entity_;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetLawsAndRegulations_References_Items> MapIGetLawsAndRegulations_References_ItemsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?> list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            var entityIdList = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetLawsAndRegulations_References_Items>();

            foreach (global::StrawberryShake.EntityId? entityId in list)
            {
                entityIdList.Add(MapIGetLawsAndRegulations_References_Items(entityId, snapshot));
            }

            return entityIdList;
        }

        private global::AtlasQLNS.IGetLawsAndRegulations_References_Items MapIGetLawsAndRegulations_References_Items(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("References", global::System.StringComparison.Ordinal))
            {
                return _getLawsAndRegulations_References_Items_ReferencesFromReferencesEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.ReferencesEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }
            else
            {
                throw new System.NotSupportedException();
            }
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot) => Create(dataInfo, snapshot);
    }
}
namespace AtlasQLNS.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public partial class GetLawsAndRegulationsResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        private readonly global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId>
            _entityIds;

        private readonly ulong _version;

        public GetLawsAndRegulationsResultInfo(
            global::AtlasQLNS.State.ReferencesCollectionSegmentData references,
            global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> entityIds,
            ulong version)
        {
            References = references;

            _entityIds = entityIds ??
                         throw new System.ArgumentNullException(nameof(entityIds));

            _version = version;
        }

        public global::AtlasQLNS.State.ReferencesCollectionSegmentData References { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds =>
            _entityIds;

        public ulong Version => _version;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new GetLawsAndRegulationsResultInfo(
                References,
                _entityIds,
                version);
        }
    }
}
namespace AtlasQLNS.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public partial class GetStandardsAndGuidanceResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.GetStandardsAndGuidanceResult>
    {
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ReferencesEntity, global::AtlasQLNS.GetStandardsAndGuidance_References_Items_References>
            _getStandardsAndGuidance_References_Items_ReferencesFromReferencesEntityMapper;

        public GetStandardsAndGuidanceResultFactory(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ReferencesEntity, global::AtlasQLNS.GetStandardsAndGuidance_References_Items_References>
                getStandardsAndGuidance_References_Items_ReferencesFromReferencesEntityMapper)
        {
            _entityStore = entityStore ?? throw new System.ArgumentNullException(nameof(entityStore));
            _getStandardsAndGuidance_References_Items_ReferencesFromReferencesEntityMapper = getStandardsAndGuidance_References_Items_ReferencesFromReferencesEntityMapper ?? throw new System.ArgumentNullException(nameof(getStandardsAndGuidance_References_Items_ReferencesFromReferencesEntityMapper));
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(IGetStandardsAndGuidanceResult);

        public global::AtlasQLNS.GetStandardsAndGuidanceResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            if (dataInfo is global::AtlasQLNS.State.GetStandardsAndGuidanceResultInfo resultInfo)
            {
                return new global::AtlasQLNS.GetStandardsAndGuidanceResult(
                    MapIGetStandardsAndGuidance_References(resultInfo.References, snapshot));
            }
            else
            {
                throw new System.ArgumentException("GetStandardsAndGuidanceResultInfo expected.");
            }
        }

        private global::AtlasQLNS.IGetStandardsAndGuidance_References MapIGetStandardsAndGuidance_References(
            global::AtlasQLNS.State.ReferencesCollectionSegmentData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null)
            {
                return null;
            }

            global::AtlasQLNS.IGetStandardsAndGuidance_References entity_ = null;

            if (data?.__typename.Equals("ReferencesCollectionSegment", global::System.StringComparison.Ordinal) ?? false)
            {
                entity_ =
                    new global::AtlasQLNS.GetStandardsAndGuidance_References_ReferencesCollectionSegment(
                        MapIGetStandardsAndGuidance_References_ItemsArray(data.Items, snapshot));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return entity_;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetStandardsAndGuidance_References_Items> MapIGetStandardsAndGuidance_References_ItemsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?> list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            var entityIdList = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetStandardsAndGuidance_References_Items>();

            foreach (global::StrawberryShake.EntityId? entityId in list)
            {
                entityIdList.Add(MapIGetStandardsAndGuidance_References_Items(entityId, snapshot));
            }

            return entityIdList;
        }

        private global::AtlasQLNS.IGetStandardsAndGuidance_References_Items MapIGetStandardsAndGuidance_References_Items(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("References", global::System.StringComparison.Ordinal))
            {
                return _getStandardsAndGuidance_References_Items_ReferencesFromReferencesEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.ReferencesEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }
            else
            {
                throw new System.NotSupportedException();
            }
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot) => Create(dataInfo, snapshot);
    }
}
namespace AtlasQLNS.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public partial class GetStandardsAndGuidanceResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        private readonly global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId>
            _entityIds;

        private readonly ulong _version;

        public GetStandardsAndGuidanceResultInfo(
            global::AtlasQLNS.State.ReferencesCollectionSegmentData references,
            global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> entityIds,
            ulong version)
        {
            References = references;

            _entityIds = entityIds ??
                         throw new System.ArgumentNullException(nameof(entityIds));

            _version = version;
        }

        public global::AtlasQLNS.State.ReferencesCollectionSegmentData References { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds =>
            _entityIds;

        public ulong Version => _version;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new GetStandardsAndGuidanceResultInfo(
                References,
                _entityIds,
                version);
        }
    }
}
