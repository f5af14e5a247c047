using Atlas.Application.Models;
using Atlas.ResponseModels;
using atlas.Models;
using System.IO.Compression;
using OneOf.Types;
using DocIO = Syncfusion.DocIO;

namespace Atlas.Application.Interfaces
{
	/// <summary> Export Builder Service </summary>
	/// <remarks> This interface is used to interact with the Export Builder Service,
	/// which is responsible for managing document templates and their mappings to dynamic fields  this system. </remarks>
	public interface IExportBuilderService
	{
		/// <summary> Get template tags from a template (i.e. &lt;&lt;SSP_Owner&gt;&gt;) </summary>
		/// <param name="templateId"></param>
		/// <returns></returns>
		Task<List<TemplateMappingsModel>> GetTemplateTags(string templateId);

		/// <summary> Gets all exports data </summary>
		/// <returns>List of Exports Data fields.</returns>
		Task<List<ExportBuilderConfigResponseModel>> GetAllExports();

		/// <summary> Gets the Export Builder Config model associated with a given record Id.</summary>
		/// <param name="id">The record Id of the Export Builder Config to find.</param>
		/// <returns>
		/// An <see cref="ExportBuilderConfigResponseModel"/> if a matching record is found; 
		/// otherwise, <see langword="null"/>.
		/// </returns>
		Task<ExportBuilderConfigResponseModel> GetExportBuilderConfig(int id);

		/// <summary> Creates a new Export Builder config </summary>
		/// <param name="model"></param>
		/// <returns>The newly created Export Builder config.</returns>
		Task<ExportBuilderConfigResponseModel> Create(ExportBuilderConfigCreateModel model);

		/// <summary> Updates an existing Export Builder config. </summary>
		/// <param name="model"></param>
		/// <returns>The updated Export Builder config</returns>
		Task<ExportBuilderConfigResponseModel> Update(ExportBuilderConfigUpdateModel model);

		/// <summary> Deletes an existing Export Builder config. </summary>
		/// <param name="id">Identifier of the config to delete.</param>
		/// <returns>
		///  The identifier of the deleted config; 
		///  or 0 if no record was deleted.
		/// </returns>
		Task<int> Delete(int id);

		/// <summary> Deletes a given template file from the Export Builder Config. </summary>
		/// <param name="exportConfigId">The Id of the config that will be updated when a template is deleted.</param>
		/// <param name="fileId">The Id of the file being deleted.</param>
		Task<string> DeleteTemplateFile(int exportConfigId, string fileId);

		/// <summary> Duplicates a seeded Export Builder Configuration record as a custom, user-defined export.</summary>
		/// <param name="exportConfigId">The Id of the seeded export config</param>
		/// <returns>The duplicated config</returns>
		Task<ExportBuilderConfigResponseModel> DuplicateSeededRecord(int exportConfigId);

		/// <summary>
		/// Returns all tags from all active template maps, grouped into a hierarchical tree
		/// with a representative value populated from AssessmentPlan, ConMon, POAM, Requirement, SecurityPlan, or SSP.
		/// </summary>
		Task<List<TemplateTagTreeItem>> GetTemplateTagValues(int moduleId);

		/// <summary>
		/// Executes the export for a single export builder config and records the outcome.
		/// Records an error batch (or an error message) on failure so that the user can see
		/// what went wrong — duplicated records in particular cannot otherwise generate
		/// documents because their template lives under the originating config's Id.
		/// </summary>
		/// <param name="exportBuilderConfigId">Id of the export builder config to run.</param>
		/// <param name="recordId">Parent record id (e.g. poam id) being exported.</param>
		/// <returns>True when the export was generated successfully; false otherwise.</returns>
		Task<bool> GenerateExport(int exportBuilderConfigId, int recordId);

		/// <summary>
		/// Generates an export from an export builder config to the database as a DB blob
		/// and returns the generated file ID for download.
		/// </summary>
		/// <remarks>
		/// The overwrite logic is consolidated here so that all export paths that use
		/// this method will go through the same code and stay consistent.
		/// The system will overwrite the export of the same file name in the previously
		/// made export to reduce clutter. The overwrite only occurs if all conditions are met:
		/// Same config ID, Same Record ID, Same original file name.
		/// </remarks>
		/// <param name="exportBuilderConfig">Config object that drives the export generation.</param>
		/// <param name="recordId">Id of the record to export.</param>
		/// <returns>The exported document's id.</returns>
		Task<DocumentGenerationResultModel> GenerateExportFromBuilder(ExportBuilderConfigs exportBuilderConfig, int recordId);

		/// <summary> Returns the list of export builder configs associated with the given module. </summary>
		Task<List<ExportBuilderConfigResponseModel>> GetExportsByModule(int moduleId);
	}
}
