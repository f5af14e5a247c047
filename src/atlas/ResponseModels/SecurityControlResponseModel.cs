/*
 * Response shapes for security controls. The main model adds a row id plus creator and updater
 * names, ids and nullable timestamps to the shared base fields. The other classes carry
 * catalogue-scoped identifiers, per-control detail lists or name–count pairs.
 */
using Atlas.Application.Models;
using Atlas.Application.Models.Base;

using System;
using System.Collections.Generic;

using atlas.Models;

using Newtonsoft.Json;

namespace Atlas.ResponseModels;

// ReSharper disable once InconsistentNaming
public class SecurityControlResponseModel : SecurityControlBaseModel
{
    public int Id { get; set; }
    public string CreatedBy { get; set; }  
    public string CreatedById { get; set; }  
    public DateTime? DateCreated { get; set; }
    public string LastUpdatedBy { get; set; }
    public string LastUpdatedById { get; set; }
    public DateTime? DateLastUpdated { get; set; }
}

/// <summary>
/// Holds a catalogue with its objectives, test plans, parameters and CCIs, each list made of
/// response models.
/// </summary>
public class SecurityControlDetailedResponseModel
{
    public new catalogues Catalogue { get; set; }
    public new List<ControlObjectiveResponseModel> Objectives { get; set; }
    public new List<ControlTestPlanResponseModel> Tests { get; set; }
    public new List<ControlParameterResponseModel> Parameters { get; set; }
    public new List<CciResponseModel> Ccis { get; set; }
}

/// <summary>
/// Identifies a control both by integer catalogue id and by GUID strings for the catalogue and the
/// control.
/// </summary>
public class SecurityControlByCatalogResponseModel
{
    public int Id { get; set; }
    public int CatalogueId { get; set; }
    public string CatalogueGUID { get; set; }
    public string ControlId { get; set; }
    public string ControlGUID { get; set; }
}

/// <summary>
/// Same lists as the detailed model, but under the property name CCIs instead of Ccis, which
/// changes the serialized key.
/// </summary>
public class SecurityControlFilterByCatalogDetailsResponseModel
{
    public catalogues Catalogue { get; set; }
    public List<ControlObjectiveResponseModel> Objectives { get; set; }
    public List<ControlTestPlanResponseModel> Tests { get; set; }
    public List<ControlParameterResponseModel> Parameters { get; set; }
    public List<CciResponseModel> CCIs { get; set; }
}

/// <summary>
/// Carries entity types directly rather than response models, and exposes them as IEnumerable
/// sequences.
/// </summary>
public class SecurityControlGetAllByCatalogWithDetailsResponseModel
{
    public security_controls Control { get; set; }
    public IEnumerable<ControlParameter> Parameters { get; set; }
    public IEnumerable<ControlObjective> Objectives { get; set; }
    public IEnumerable<ControlTestPlan> Tests { get; set; }
    public IEnumerable<ImplementationOption> Options { get; set; }
}

public class SecurityControlGraphResponseModel
{
    /// <summary>
    /// The attributes fix the Newtonsoft.Json keys as "Name" and "Count".
    /// </summary>
    [JsonProperty(PropertyName = "Name")] public string Name { get; set; }
    [JsonProperty(PropertyName = "Count")] public int Count { get; set; }
}
