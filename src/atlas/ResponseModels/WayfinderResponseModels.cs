/*
 * Nested response shapes for a wayfinder: a header holds stages, each stage holds activities, and
 * each activity holds links plus one ActivityData object. Each child level records its parent's
 * integer id (ParentTemplateId, ParentStageId, ParentActivityId) and an Order number, alongside a
 * display title, a description and last-update audit fields.
 */
using Atlas.Application.Models;
using atlas.Helpers;
using System;
using System.Collections.Generic;

namespace Atlas.ResponseModels;

public class WayfinderHeaderResponseModel
{
    public string Name { get; set; }
    public string DisplayTitle { get; set; }
    public string Description { get; set; }
    public int ParentId { get; set; }
    public string ParentModule { get; set; }
    /// <summary>
    /// The header keeps UUID and NUID as Guid values, while the activity's NUID is a string, so the
    /// two must be converted before they can be compared.
    /// </summary>
    public Guid UUID { get; set; }
    public Guid NUID { get; set; }
    public WayfinderType Type { get; set; }
    public int Version { get; set; }
    public string Status { get; set; }
    public int ProgressCount { get; set; }
    public int Id { get; set; }
    public string LastUpdatedBy { get; set; }
    public DateTime? DateLastUpdated { get; set; }
    public List<WayfinderStageResponseModel> Stages { get; set; }
}

public class WayfinderStageResponseModel
{
    public int Id { get; set; }
    public int ParentTemplateId { get; set; }
    public string DisplayTitle { get; set; }
    public string Description { get; set; }
    public int Order { get; set; }
    public string LastUpdatedBy { get; set; }
    public DateTime? DateLastUpdated { get; set; }
    public List<WayfinderActivityResponseModel> Activities { get; set; }
}

public class WayfinderActivityResponseModel
{
    public int Id { get; set; }
    public int ParentStageId { get; set; }
    public string DisplayTitle { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Activity type and status are enums, whereas the header's Status is a free string.
    /// </summary>
    public WayfinderActivityType ActivityType { get; set; }
    public WayfinderActivityStatus Status { get; set; }
    public int Order { get; set; }
    public bool IsReadOnly { get; set; }
    public string NUID { get; set; }
    public string LastUpdatedBy { get; set; }
    public DateTime? DateLastUpdated { get; set; }
    public List<WayfinderActivityLinkResponseModel> Links { get; set; }

    public ActivityData ActivityData { get; set; }
}

public class WayfinderActivityLinkResponseModel
{
    public int Id { get; set; }
    public int ParentActivityId { get; set; }
    public string URL { get; set; }
    public string Description { get; set; }
    public int Order { get; set; }
    public string DisplayTitle { get; set; }
    public string LastUpdatedBy { get; set; }
    public DateTime? DateLastUpdated { get; set; }
}
