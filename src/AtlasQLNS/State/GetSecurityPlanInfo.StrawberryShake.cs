/*
 * Builds the GetSecurityPlanInfo result model from a cached security_plansEntity. Most of the
 * twenty-six constructor arguments are copied from the entity as they are, but three need work.
 * Facility is an EntityId, resolved from a store snapshot and passed to an injected facilities
 * mapper. SystemOwner and PlanInformationSystemSecurityOfficer are held on the entity as
 * atlasUserData rather than as ids, so their models are built directly from those fields with no
 * store lookup. Map chooses the snapshot once and passes it to all three helpers.
 */
using System;
using System.Runtime.CompilerServices;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;


#pragma warning disable 618
#pragma warning disable 414
#pragma warning disable 219
#pragma warning disable 169

namespace AtlasQLNS.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plansFromsecurity_plansEntityMapper
        : global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.security_plansEntity, global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans>
    {
        /// <summary>
        /// Store used for CurrentSnapshot when Map is given no snapshot.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Nested mapper that builds the facility model once a "facilities" entity has been
        /// fetched.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.facilitiesEntity, global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_facilities> _getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper;

        public GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plansFromsecurity_plansEntityMapper(
            global::StrawberryShake.IEntityStore entityStore, 
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.facilitiesEntity, global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_facilities> getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper)
        {
            // Both dependencies are required; a null one fails at construction with
            // ArgumentNullException.
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
            _getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper = getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper ?? throw new global::System.ArgumentNullException(nameof(getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper));
        }

        public global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans Map(global::AtlasQLNS.State.security_plansEntity entity, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // A null snapshot falls back to the store's current one, which the Facility lookup
            // then reads.
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // All twenty-six arguments are positional and must follow the constructor order. Many
            // share a type, such as the date fields and the status fields, so moving one would
            // compile and silently assign values to the wrong property. Arguments 13 to 15 are the
            // three mapped references; the rest are copied directly.
            return new global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans(
                entity.Id, 
                entity.Uuid, 
                entity.SystemName, 
                entity.Description, 
                entity.FedrampDateSubmitted, 
                entity.DateLastUpdated, 
                entity.AuthorizationBoundary, 
                entity.OverallCategorization, 
                entity.Availability, 
                entity.Integrity, 
                entity.Confidentiality, 
                entity.DateCreated, 
                MapIGetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility(entity.Facility, (global::StrawberryShake.IEntityStoreSnapshot) snapshot), 
                MapIGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner(entity.SystemOwner, (global::StrawberryShake.IEntityStoreSnapshot) snapshot), 
                MapIGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer(entity.PlanInformationSystemSecurityOfficer, (global::StrawberryShake.IEntityStoreSnapshot) snapshot), 
                entity.FedrampAuthorizationType, 
                entity.FedrampAuthorizationLevel, 
                entity.FedrampAuthorizationStatus, 
                entity.FedrampId, 
                entity.Status, 
                entity.CategorizationJustification, 
                entity.SystemType, 
                entity.DataFlow, 
                entity.FedrampDateAuthorized, 
                entity.ApprovalDate, 
                entity.ExpirationDate);
        }

        /// <summary>
        /// A null id means no facility and yields null. Only the exact type name "facilities" is
        /// mapped; anything else throws NotSupportedException.
        /// </summary>
        private global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility MapIGetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("facilities", global::System.StringComparison.Ordinal))
            {
                // An id absent from the snapshot throws GraphQLClientException. Null is passed as
                // the snapshot, leaving the choice to the facilities mapper.
                return _getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.facilitiesEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }

            throw new global::System.NotSupportedException();
        }
        
        /// <summary>
        /// A null owner yields null. Only data whose __typename is exactly "atlasUser" is
        /// supported; it becomes a model with first name, last name, email and phone number. Any
        /// other type name throws NotSupportedException.
        /// </summary>
        private global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner MapIGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner(
            global::AtlasQLNS.State.atlasUserData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null)
            {
                return null;
            }

            // The model is set only in the "atlasUser" branch, and the else branch throws, so
            // after the early return for null data this method returns a built model or throws.
            global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner model = default;

            if (data?.__typename.Equals("atlasUser", global::System.StringComparison.Ordinal) == true)
            {
                model = new global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner_atlasUser(
                    data.FirstName, 
                    data.LastName, 
                    data.Email, 
                    data.PhoneNumber);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }
        
        /// <summary>
        /// Same rules as the system owner helper: null data gives null, "atlasUser" gives a model
        /// with the four contact fields, anything else throws. It is a separate method because it
        /// returns a different interface.
        /// </summary>
        private global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer MapIGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer(
            global::AtlasQLNS.State.atlasUserData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null)
            {
                return null;
            }

            global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer model = default;

            // Ordinal comparison, so a differently cased type name such as "AtlasUser" is
            // rejected.
            if (data?.__typename.Equals("atlasUser", global::System.StringComparison.Ordinal) == true)
            {
                model = new global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer_atlasUser(
                    data.FirstName, 
                    data.LastName, 
                    data.Email, 
                    data.PhoneNumber);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }
    }
}
