/*
 * Defines the data shapes for catalogs and their controls. An abstract base is shared by the
 * create, update and response payloads, alongside flat list rows, chart rows and a details bundle.
 * A parallel family of import and export models mirrors the shape of a catalog file: a catalog
 * nests security controls, and each control nests parameters, CCIs, objectives, tests and external
 * mappings. Each export variant adds the stored Id to its shared base, while the import variants
 * add only nested collections or nothing. Registry models describe catalog entries held in a
 * container, and a result type reports how an import went.
 */
using atlas.ViewModels;
using Atlas.ResponseModels;
using atlas.Helpers;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Atlas.Application.Models
{
    /// <summary>
    /// CatalogBaseModel is a Data Transfer Object (DTO) containing catalog properties.
    /// </summary>
    public abstract class CatalogBaseModel
    {
        /// <summary>
        /// A plain bool, so a payload that omits it leaves IsPublic false.
        /// </summary>
        public bool IsPublic { get; set; }

        /// <summary>
        /// Universally Unique Identifier
        /// </summary>
        /// <example>eb5d57e1-12b1-44af-8ba4-88fb23160e71</example>
        public string UUID { get; set; }

        /// <summary>
        /// Title of the catalog
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Readable description of the catalog
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// DatePublished and LastRevisionDate are nullable here but plain DateTime in
        /// CatalogRegistryFileModel, so a value copied from a registry entry is never null, though
        /// it may be default(DateTime).
        /// </summary>
        public DateTime? DatePublished { get; set; }
        public DateTime? LastRevisionDate { get; set; }
        public string? ExternalId { get; set; }
        /// <summary>
        /// Originator and Version are declared without ?, unlike most of the fields around them.
        /// </summary>
        public string Originator { get; set; }
        /// <summary>
        /// Nullable DateTime here but strings in CatalogRegistryFileModel, so moving regulation
        /// dates between the two needs parsing or formatting.
        /// </summary>
        public DateTime? RegulationDatePublished { get; set; }
        public DateTime? RegulationDateModified { get; set; }
        public string? URL { get; set; }
        public string? SourceOscalURL { get; set; }
        public string? Abstract { get; set; }
        /// <summary>
        /// A single string here, whereas CatalogRegistryFileModel carries Keywords as a
        /// List&lt;string&gt;.
        /// </summary>
        public string? Keywords { get; set; }
        public bool Master { get; set; } = false;
        public string? DefaultName { get; set; }
        public string? DownloadURL { get; set; }
        public string Version { get; set; }
    }

    /// <summary>
    /// Update payload: adds the [Key] Id that picks the catalog record, plus a
    /// RequireUniqueControlId flag.
    /// </summary>
    public class CatalogUpdateModel : CatalogBaseModel {
        [Key]
        public int Id { get; set; }
        public bool RequireUniqueControlId { get; set; }
    }

    public class CatalogCreationModel : CatalogBaseModel {
        /// <summary>
        /// Pins the Newtonsoft JSON name to securityControls whatever naming settings are in force;
        /// creation payloads carry no Id, and the controls arrive inline with the new catalog.
        /// </summary>
        [JsonProperty("securityControls")]
        public List<SecurityControlCreationModel> SecurityControls { get; set; }
    }

    /// <summary>
    /// Response shape: adds the key and the audit data, giving each user both as CreatedBy or
    /// LastUpdatedBy text and as an id.
    /// </summary>
    public class CatalogResponseModel : CatalogBaseModel {
        [Key]
        public int Id { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }

    /// <summary>
    /// A flat list row that does not derive from CatalogBaseModel; ControlCount carries a number in
    /// place of the controls themselves.
    /// </summary>
    public class CatalogFilterResponseModel
    {
        public int Id { get; set; }
        public string Title { get; set; }

        public DateTime? DateCreated { get; set; }
        public DateTime? DatePublished { get; set; }
        public string? ExternalId { get; set; }
        public string Originator { get; set; }
        public DateTime? RegulationDatePublished { get; set; }
        public DateTime? RegulationDateModified { get; set; }
        public string? URL { get; set; }
        public bool Master { get; set; } = false;
        public int ControlCount { get; set; }
        public string? DefaultName { get; set; }
        public string? DownloadURL { get; set; }
    }

    /// <summary>
    /// TotalItems is set separately from Items, so it need not equal the number of rows in Items.
    /// </summary>
    public class CatalogListResponseModel
    {
        public int TotalItems { get; set; }
        public IEnumerable<CatalogFilterResponseModel> Items { get; set; }
    }

    /// <summary>
    /// A minimal lookup row holding the Id, UUID and Title of a catalog.
    /// </summary>
    public class CatalogTitleResponseModel
    {
        public string Title { get; set; }
        public int Id { get; set; }
        public string UUID { get; set; }
    }

    public class CatalogGraphResponseModel
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// Returns a catalog with its controls, parameters, options, objectives and external mappings
    /// as separate flat collections rather than nested under each control.
    /// </summary>
    public class CatalogDetailsResponseModel
    {
        public CatalogResponseModel Catalog { get; set; }
        public IEnumerable<SecurityControlResponseModel> Controls { get; set; }
        public IEnumerable<ControlParameterResponseModel> Parameters { get; set; }
        public IEnumerable<ImplementationOptionResponseModel> Options { get; set; }
        public IEnumerable<ControlObjectiveResponseModel> Objectives { get; set; }
        public IEnumerable<ControlExternalMappingResponseModel> ExternalMappings { get; set; }
    }

    public class CatalogControlsResponseModel
    {
        /// <summary>
        /// Carries the entity type atlas.Models.security_controls directly, alongside a bare list
        /// of control ids.
        /// </summary>
        public IEnumerable<atlas.Models.security_controls> Controls { get; set; }
        public List<int> ControlIds { get; set; }
    }
    /// <summary>
    /// Wraps the export under a single Catalog property, so the serialized document has one
    /// top-level Catalog object; the import wrapper mirrors this shape.
    /// </summary>
    public class CatalogExportWrapper
    {
        public CatalogExportModel Catalog { get; set; }
    }
    public class CatalogImportWrapper
    {
        public CatalogImportModel Catalog { get; set; }
    }
    /// <summary>
    /// Holds the fields shared by catalog export and import. IsPublic, ExternalId, Originator and
    /// SourceOscalURL from CatalogBaseModel are not part of it, so they do not travel through a
    /// catalog file.
    /// </summary>
    public class CatalogImportExportBaseModel
    {
        public string UUID { get; set; }
        public string Title { get; set; }
        public string Version { get; set; }
        public DateTime? DatePublished { get; set; }
        public DateTime? LastRevisionDate { get; set; }
        public bool Master { get; set; }
        public string URL { get; set; }
        public string Keywords { get; set; }
        public string Abstract { get; set; }
        public string Description { get; set; }
        public string DefaultName { get; set; }
        public string DownloadURL { get; set; }
        public DateTime? RegulationDatePublished { get; set; }
        public DateTime? RegulationDateModified { get; set; }
    }
    public class CatalogExportModel : CatalogImportExportBaseModel
    {
        /// <summary>
        /// Each control nests its own parameters, CCIs, objectives, tests and external mappings.
        /// </summary>
        public IEnumerable<SecurityControlExportModel> SecurityControls { get; set; }
        /// <summary>
        /// The stored record's id, which the update from a catalog file reads to find the record a change is for.
        /// </summary>
        public int Id { get; set; }
    }
    public class CatalogImportModel : CatalogImportExportBaseModel
    {
        /// <summary>
        /// Same nesting as the export, but with import types that carry no stored Id.
        /// </summary>
        public IEnumerable<SecurityControlImportModel> SecurityControls { get; set; }
    }
    /// <summary>
    /// Control fields shared by export and import; SubControls, Mappings and Enhancements are
    /// single strings, and Weight is a decimal.
    /// </summary>
    public class SecurityControlImportExportBaseModel
    {
        public string UUID { get; set; }
        public bool IsPublic { get; set; }
        public string ControlType { get; set; }
        public string SubControls { get; set; }
        public string Mappings { get; set; }
        public string AssessmentPlan { get; set; }
        public string PracticeLevel { get; set; }
        public decimal Weight { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string ControlId { get; set; }
        public string Family { get; set; }
        public string Enhancements { get; set; }
    }
    /// <summary>
    /// Adds the stored Id and the nested export collections, and implements IExportResponseModel.
    /// </summary>
    public class SecurityControlExportModel : SecurityControlImportExportBaseModel, Atlas.ResponseModels.Interfaces.IExportResponseModel
    {
        public IEnumerable<ControlParameterExportModel> Parameters { get; set; }
        public IEnumerable<CciExportModel> Ccis { get; set; }
        public IEnumerable<ControlObjectiveExportModel> Objectives { get; set; }
        public IEnumerable<ControlTestExportModel> Tests { get; set; }
        public int Id { get; set; }
        public IEnumerable<ControlExternalMappingExportModel> ExternalMappings { get; set; }
    }
    public class SecurityControlImportModel : SecurityControlImportExportBaseModel
    {
        public IEnumerable<ControlParameterImportModel> Parameters { get; set; }

        public IEnumerable<CciImportModel> Ccis { get; set; }
        public IEnumerable<ControlObjectiveImportModel> Objectives { get; set; }
        public IEnumerable<ControlTestImportModel> Tests { get; set; }
        public IEnumerable<ControlExternalMappingImportModel> ExternalMappings { get; set; }
    }
    /// <summary>
    /// Parameter fields shared by export and import; the export variant adds only Id and the import
    /// variant adds nothing.
    /// </summary>
    public class ControlParameterImportExportBaseModel
    {
        public string UUID { get; set; }
        public string ParameterId { get; set; }
        public string Text { get; set; }
        public string Constraints { get; set; }
        public string Default { get; set; }
        public string DisplayName { get; set; }
    }
    public class ControlParameterExportModel : ControlParameterImportExportBaseModel
    {
        public int Id { get; set; }
    }
    public class ControlParameterImportModel : ControlParameterImportExportBaseModel
    {
    }
    public class CciImportExportBaseModel
    {
        public string UUID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ControlType { get; set; }
        /// <summary>
        /// PublishDate is a string in files, whereas CciBaseModel.PublishDate is a DateTime, so
        /// moving a value between them needs conversion.
        /// </summary>
        public string PublishDate { get; set; }
    }
    public class CciExportModel : CciImportExportBaseModel
    {
        public int Id { get; set; }
    }
    public class CciImportModel : CciImportExportBaseModel
    {
    }
    /// <summary>
    /// Objective fields shared by export and import, with the same Id-only split between the two
    /// variants.
    /// </summary>
    public class ControlObjectiveImportExportBaseModel
    {
        public string UUID { get; set; }
        public string Name { get; set; }
        public string ObjectiveType { get; set; }
        public string OtherId { get; set; }
        public string Description { get; set; }
    }
    public class ControlObjectiveExportModel : ControlObjectiveImportExportBaseModel
    {
        public int Id { get; set; }
    }
    public class ControlObjectiveImportModel : ControlObjectiveImportExportBaseModel
    {
    }

    /// <summary>
    /// Test fields are TestId and the Test text; as with the other nested types, only the export
    /// variant adds Id.
    /// </summary>
    public class ControlTestImportExportBaseModel
    {
        public string UUID { get; set; }
        public string TestId { get; set; }
        public string Test { get; set; }
    }
    public class ControlTestExportModel : ControlTestImportExportBaseModel
    {
        public int Id { get; set; }
    }
    public class ControlTestImportModel : ControlTestImportExportBaseModel
    {
    }
    /// <summary>
    /// Outcome of a catalog import: a Success flag with a Message, the CatalogId and the number of
    /// items imported.
    /// </summary>
    public class ImportCatalogResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int CatalogId { get; set; }
        public int ImportedItemCount { get; set; }
    }
    /// <summary>
    /// One catalog entry in a registry file. Keywords is a list, DatePublished and LastRevisionDate
    /// are non-nullable so an absent value stays default(DateTime), and the regulation dates are
    /// strings.
    /// </summary>
    public class CatalogRegistryFileModel
    {
        public string SchemaVersion { get; set; }
        public int Id { get; set; }
        public string Abstract { get; set; }
        public string Uuid { get; set; }
        public string Title { get; set; }
        public string Category { get; set; }
        public string Originator { get; set; }
        public string Url { get; set; }
        public string DownloadUrl { get; set; }
        public List<string> Keywords { get; set; }
        public string Description { get; set; }
        public DateTime DatePublished { get; set; }
        public DateTime LastRevisionDate { get; set; }
        public string RegulationDatePublished { get; set; }
        public string RegulationDateModified { get; set; }
        public string DefaultName { get; set; }
    }

    public class CatalogRegistryContainerModel
    {
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<CatalogRegistryFileModel> Catalogs { get; set; } = new List<CatalogRegistryFileModel>();
    }

    /// <summary>
    /// Same catalogs list plus a TotalItems count that is set independently of the list.
    /// </summary>
    public class CatalogRegistryFilterResponseModel
    {
        public int TotalItems { get; set; }
        public List<CatalogRegistryFileModel> Catalogs { get; set; } = new List<CatalogRegistryFileModel>();
    }

    /// <summary>
    /// Per-family tallies of a catalog's controls in three implementation states.
    /// </summary>
    public class CatalogControlStatusByFamilyAndCatalogResponseModel
    {
        public string Family { get; set; }
        public int FullyImplementedCount { get; set; }
        public int PartiallyImplementedCount { get; set; }
        public int NotImplementedCount { get; set; }

    }
}
