/*
 * Maps a MasterAssessmentsEntity from the StrawberryShake entity store into the result object for
 * a GetMasterAssessmentById item. Most values are copied straight from the entity. The lead
 * assessor, creator and last updater are stored on the entity as atlasUserData values, not entity
 * ids, so private helpers build them without any store lookup. Each helper returns null for absent
 * data, builds a user result when __typename is "atlasUser", and throws NotSupportedException for
 * any other type name.
 */
#nullable enable

using System;
using System.Diagnostics.CodeAnalysis;
using StrawberryShake;
using AtlasQLNS.State;

namespace AtlasQLNS.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute(
        "StrawberryShake",
        "13.0.5.0")]
    public class GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessmentsFromMasterAssessmentsEntityMapper
        : IEntityMapper<MasterAssessmentsEntity, GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessments>
    {
        /// <summary>
        /// Store whose CurrentSnapshot is used when Map receives no snapshot.
        /// </summary>
        private readonly IEntityStore _entityStore;
    
        public GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessmentsFromMasterAssessmentsEntityMapper(
            IEntityStore entityStore)
        {
            // A null store fails here with ArgumentNullException.
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
        }
    
        public GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessments Map(
            MasterAssessmentsEntity entity, IEntityStoreSnapshot? snapshot = null)
        {
            // The snapshot resolved here is passed to the three user helpers.
            if (snapshot == null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Around fifty positional arguments must line up exactly with the result constructor.
            // Each user object is placed just before its id field, such as LeadAssessor before
            // LeadAssessorId and CreatedBy before CreatedById, so a shifted argument of the same
            // type would compile but scramble the result.
            return new GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessments(
                entity.Id,
                entity.Uuid,
                MapIGetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor(
                    entity.LeadAssessor,
                    snapshot),
                entity.LeadAssessorId,
                entity.Title,
                entity.Instructions,
                entity.PlannedStart,
                entity.PlannedFinish,
                entity.DateAdjustedForCorrections,
                entity.Status,
                entity.ActualFinish,
                entity.PercentComplete,
                entity.ComplianceScore,
                entity.AssessmentPlan,
                entity.Methodology,
                entity.RulesOfEngagement,
                entity.Disclosures,
                entity.ScopeIncludes,
                entity.ScopeExcludes,
                entity.LimitationsOfLiability,
                entity.DocumentsReviewed,
                entity.ActivitiesObserved,
                entity.FixedDuringAssessment,
                entity.SummaryOfResults,
                entity.AssessmentReport,
                entity.ParentId,
                entity.ParentModule,
                MapIGetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy(
                    entity.CreatedBy,
                    snapshot),
                entity.CreatedById,
                entity.DateCreated,
                MapIGetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy(
                    entity.LastUpdatedBy,
                    snapshot),
                entity.LastUpdatedById,
                entity.DateLastUpdated,
                entity.FedrampAssessmentType,
                entity.FedrampContainerDiscrepancies,
                entity.FedrampContainerDiscrepanciesDescription,
                entity.FedrampDatabaseDiscrepancies,
                entity.FedrampDatabaseDiscrepanciesDescription,
                entity.FedrampScope,
                entity.FedrampSignificantChanges,
                entity.FedrampSubmitter,
                entity.FedrampTestingDays,
                entity.FedrampTestingNotification,
                entity.FedrampTestingSampling,
                entity.FedrampVulnerabilitySampling,
                entity.FedrampWebDiscrepancies,
                entity.FedrampWebDiscrepanciesDescription);
        }

        /// <summary>
        /// Builds the lead assessor from inline data. Null data gives null; otherwise the
        /// __typename picks the concrete result type.
        /// </summary>
        private IGetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor? MapIGetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor(atlasUserData? data, IEntityStoreSnapshot snapshot)
        {
            if (data == null)
            {
                return null;
            }

            // Starts as null, but every branch below either assigns it or throws, so the return is
            // non-null whenever data was non-null.
            IGetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor entity =
                null;

            // Case-sensitive ordinal match, so "AtlasUser" would not match and would throw.
            if (data.__typename.Equals("atlasUser", global::System.StringComparison.Ordinal))
            {
                // Copies the four name fields in constructor order: full, first, last, then user
                // name.
                entity = new GetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor_atlasUser(
                    data.FullName,
                    data.FirstName,
                    data.LastName,
                    data.UserName);
            }
            else
            {
                // Reached for any type name other than "atlasUser", which this mapper has no
                // result type for.
                throw new NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Same rules as the lead assessor helper, but builds the created-by type. The three
        /// helpers differ only in the types they produce, so a change to the user fields must be
        /// made in all three.
        /// </summary>
        private IGetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy? MapIGetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy(atlasUserData? data, IEntityStoreSnapshot snapshot)
        {
            if (data == null)
            {
                return null;
            }

            IGetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy entity =
                null;

            if (data.__typename.Equals("atlasUser", global::System.StringComparison.Ordinal))
            {
                entity = new GetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy_atlasUser(
                    data.FullName,
                    data.FirstName,
                    data.LastName,
                    data.UserName);
            }
            else
            {
                // Any __typename other than "atlasUser" fails here.
                throw new NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Same null, match and throw rules as the other two user helpers, producing the
        /// last-updated-by type.
        /// </summary>
        private IGetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy? MapIGetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy(atlasUserData? data, IEntityStoreSnapshot snapshot)
        {
            if (data == null)
            {
                return null;
            }

            IGetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy entity =
                null;

            if (data.__typename.Equals("atlasUser", global::System.StringComparison.Ordinal))
            {
                entity = new GetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy_atlasUser(
                    data.FullName,
                    data.FirstName,
                    data.LastName,
                    data.UserName);
            }
            else
            {
                // Unrecognized type names end here with NotSupportedException.
                throw new NotSupportedException();
            }

            return entity;
        }
    }
}
