using System.IO.Compression;
using atlas.Models;
using Atlas.ExportModels;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Syncfusion.DocIO.DLS;
using DocIO = Syncfusion.DocIO;
using System.Linq;
using Atlas.ResponseModels;
using AutoMapper;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Export Builder Custom Data Object Service
	/// </summary>
	/// <remarks>
	/// This interface is used to extract custom data objects for export builder functionality.
	/// Specific user forms and templates may require different processing of the surrounding document,
	/// and this Service is used to separate that user-specific logic from the main export builder service.
	/// </remarks>
	public interface IExportBuilderCustomDataObjectService
	{
		/// <summary>
		/// Each method writes its output into the WordDocument it is given and returns no value.
		/// </summary>
		Task PCIRequirementsSummary(int sspId, string regStr, WordDocument mainDoc);
		Task PCIRequirements(int sspId, string repStr, string reqNo, WordDocument mainDoc);
		Task PCIEvidence(int sspId, string regStr, string etype, WordDocument mainDoc);
		/// <summary>
		/// Works only on the passed document, with no security plan ID.
		/// </summary>
		Task PCICurrentReportDate(string regStr, string dataType, Syncfusion.DocIO.DLS.WordDocument document);
		/// <summary>
		/// Takes a prebuilt SecurityPlanExportModel instead of an ID, so the caller must load the
		/// plan data first.
		/// </summary>
		Task FedRAMPAppendixAControls(string repStr, string dataType, SecurityPlanExportModel data, Syncfusion.DocIO.DLS.WordDocument document);
	}
}
