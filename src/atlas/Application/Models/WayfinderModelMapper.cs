using Atlas.Models;
using Atlas.ResponseModels;
using Newtonsoft.Json;

namespace Atlas.Application.Models
{
    /// <summary>
    /// Maps wayfinders between their stored entities and the shapes clients send and receive.
    /// </summary>
    public static class WayfinderModelMapper
    {
        /// <summary>
        /// A wayfinder with its stages, activities and links in their order, each activity with its
        /// completion entry from the instance (matched on the activity's NUID). ProgressCount counts
        /// the completed entries. Entries given in activityData are used instead of the instance's.
        /// </summary>
        public static WayfinderHeaderResponseModel MapWayfinderHeader(WayfinderHeader wayfinder,
            WayfinderHeaderInstance instance, List<ActivityData>? activityData = null)
        {
            activityData ??= string.IsNullOrEmpty(instance?.ActivityData)
                ? new List<ActivityData>()
                : JsonConvert.DeserializeObject<List<ActivityData>>(instance.ActivityData) ?? new List<ActivityData>();

            return new WayfinderHeaderResponseModel
            {
                Id = wayfinder.Id,
                DisplayTitle = wayfinder.DisplayTitle,
                Description = wayfinder.Description,
                ParentId = wayfinder.ParentId,
                ParentModule = wayfinder.ParentModule,
                UUID = Guid.TryParse(wayfinder.UUID, out var uuid) ? uuid : Guid.Empty,
                NUID = Guid.TryParse(wayfinder.NUID, out var nuid) ? nuid : Guid.Empty,
                Type = wayfinder.Type,
                Version = wayfinder.Version,
                ProgressCount = activityData.Count(x => x.IsComplete),
                LastUpdatedBy = wayfinder.LastUpdatedBy == null
                    ? null
                    : wayfinder.LastUpdatedBy.LastName + ", " + wayfinder.LastUpdatedBy.FirstName,
                DateLastUpdated = wayfinder.DateLastUpdated,
                Stages = (wayfinder.Stages ?? new List<WayfinderStage>())
                    .OrderBy(stage => stage.Order)
                    .Select(stage => new WayfinderStageResponseModel
                    {
                        Id = stage.Id,
                        ParentTemplateId = stage.ParentHeaderId,
                        DisplayTitle = stage.DisplayTitle,
                        Description = stage.Description,
                        Order = stage.Order,
                        DateLastUpdated = stage.DateLastUpdated,
                        Activities = (stage.Activities ?? new List<WayfinderActivity>())
                            .OrderBy(activity => activity.Order)
                            .Select(activity => new WayfinderActivityResponseModel
                            {
                                Id = activity.Id,
                                ParentStageId = activity.ParentStageId,
                                DisplayTitle = activity.DisplayTitle,
                                Description = activity.Description,
                                ActivityType = activity.ActivityType,
                                Status = activity.Status,
                                Order = activity.Order,
                                IsReadOnly = activity.IsReadOnly,
                                NUID = activity.NUID,
                                DateLastUpdated = activity.DateLastUpdated,
                                ActivityData = activityData.FirstOrDefault(x => x.ParentActivityId == activity.NUID),
                                Links = (activity.Links ?? new List<WayfinderActivityLink>())
                                    .OrderBy(link => link.Order)
                                    .Select(link => new WayfinderActivityLinkResponseModel
                                    {
                                        Id = link.Id,
                                        ParentActivityId = link.ParentActivityId,
                                        URL = link.URL,
                                        Description = link.Description,
                                        Order = link.Order,
                                        DisplayTitle = link.DisplayTitle,
                                        DateLastUpdated = link.DateLastUpdated
                                    })
                                    .ToList()
                            })
                            .ToList()
                    })
                    .ToList()
            };
        }

        /// <summary>
        /// The stored rule with its selected ids read back into a list.
        /// </summary>
        public static WayfinderSmartActivityConfigResponseModel MapToResponseModel(WayfinderSmartActivityConfig config)
        {
            return new WayfinderSmartActivityConfigResponseModel
            {
                SelectedFields = string.IsNullOrEmpty(config.SelectedFields)
                    ? new List<int>()
                    : JsonConvert.DeserializeObject<List<int>>(config.SelectedFields) ?? new List<int>()
            };
        }

        /// <summary>
        /// A new rule to store: its filters and selected ids as the JSON lists the smart activity
        /// check reads. Parent and audit columns are the caller's to set.
        /// </summary>
        public static WayfinderSmartActivityConfig MapToEntity(this WayfinderSmartActivityConfigBaseModel model)
        {
            return new WayfinderSmartActivityConfig
            {
                ModuleName = model.ModuleName,
                FilterFields = JsonConvert.SerializeObject(model.FilterFields ?? new List<WayfinderSmartActivityConfigFilterModel>()),
                SelectedFields = JsonConvert.SerializeObject(model.SelectedFields ?? new List<int>())
            };
        }
    }
}
