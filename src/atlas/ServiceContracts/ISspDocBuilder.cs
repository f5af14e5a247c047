/*
 * Declares three BuildForm overloads that write into a caller-supplied Syncfusion DocIO
 * WordDocument from a SecurityPlanAggregateResult, export metadata and a base URL. Two overloads
 * add either normalized component objects with a module name, or a master assessment.
 */
using Atlas.Application.Models;
using Syncfusion.DocIO.DLS;
using atlas.ViewModels;
using AtlasQLNS;

namespace Atlas.ServiceContracts;

public interface ISspDocBuilder
{
    Task BuildForm(WordDocument document, SecurityPlanAggregateResult megaObj, ExportFileMetaData exportFileMetaData, string baseUrl);
    Task BuildForm(WordDocument document, SecurityPlanAggregateResult megaObj, List<object> normalizedComponentObj, ExportFileMetaData exportFileMetaData, string module, string baseUrl);
    Task BuildForm(WordDocument document, SecurityPlanAggregateResult megaObj, IGetMasterAssessmentById_GetMasterAssessmentById_Items masterAssessmentObj, ExportFileMetaData exportFileMetaData, string baseUrl);
}
