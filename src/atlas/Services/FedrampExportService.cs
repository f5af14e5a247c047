/*
 * Builds FedRAMP deliverable spreadsheets from Excel templates on disk, using Syncfusion XlsIO.
 * Most exports follow the same path: run the workbook work inside Task.Run or
 * Task.Factory.StartNew, open a template, write security plan, asset, issue, deviation or
 * control-test data into fixed cells, attach cell notes where source data is empty, save to a
 * MemoryStream rewound to position zero, and wrap it in a FileStreamResult with a UTC-dated
 * download name. The deviation request export is driven by a JSON map. PopulateRow resolves each
 * configured data call against named object arrays, PopulateRowPostProcessing adjusts cells by
 * deviation type, and PopulateSpreadsheetRow writes the row at an offset. Two methods build a
 * workbook and hand it to the file storage service as a stored plan file.
 */
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using AngleSharp.Text;
using Atlas.Application.Enums;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Syncfusion.XlsIO;
using Export = Atlas.Exports;
using Atlas.Exports.Services;
using atlas.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Task = System.Threading.Tasks.Task;
using atlas.ViewModels;

namespace atlas.Services
{
	/// <summary>
	/// Holds only injected services. Each export creates its own ExcelEngine and workbook, so no
	/// workbook state carries from one call to the next.
	/// </summary>
	public class FedrampExportService : IFedrampExportService
	{
		private readonly IAtlasDataRepository _dataRepository;
		private readonly IFileStorageService _fileStorageService;
		private readonly ITagMappingService _tagMappingService;
		private readonly IUserService _userService;
		private readonly ISecurityPlanService _securityPlanService;
		private readonly IIssueService _issueService;
		private readonly IAssetService _assetService;
		private readonly IImplementationObjectiveService _implementationObjectiveService;

		/// <summary>
		/// Stores each service as given without any null check, so a missing dependency shows up
		/// only when an export that uses it runs.
		/// </summary>
		public FedrampExportService (IAtlasDataRepository dataRepository, IFileStorageService fileStorageService, ITagMappingService tagMappingService,IUserService userService,ISecurityPlanService securityPlanService, IIssueService issueService, IAssetService assetService, IImplementationObjectiveService implementationObjectiveService)
        {
			_dataRepository = dataRepository;
			_fileStorageService = fileStorageService;
			_tagMappingService = tagMappingService;
			_userService = userService;
			_securityPlanService = securityPlanService;
			_issueService = issueService;
			_assetService = assetService;
			_implementationObjectiveService = implementationObjectiveService;
            _securityPlanService = securityPlanService;
            _issueService = issueService;
		}

		/// <summary>
		/// Returns the response body of a fixed remote template document as a stream. The caller
		/// reads from it and owns it. The file metadata argument is not read.
		/// </summary>
		public Task<Stream> ExportFedrampXml (Export.Services.ExportService.FileMetaData fileMetaData,
			CancellationToken cancellationToken = new CancellationToken())
		{
			const string url =
				@"https://raw.githubusercontent.com/GSA/fedramp-automation/master/dist/content/rev4/templates/ssp/xml/FedRAMP-SSP-OSCAL-Template.xml";
			var httpClient = new System.Net.Http.HttpClient();
			// The request honours the cancellation token; the returned task is handed back
			// directly without awaiting it here.
			var task = httpClient.GetStreamAsync(url, cancellationToken);
			return task;
		}

		/// <summary>
		/// Produces the rev5 CIS/CRM workbook for one security plan. It picks a template by
		/// categorization, fills the header cells on sheet 0, and collects the control names in
		/// column A of sheet 2 from row 4 down. It then matches each control against the plan's
		/// implementation objectives and lets processCISEntry mark the CIS sheet (index 2) and the
		/// CRM sheet (index 3) for every match.
		/// </summary>
		public async Task<FileStreamResult> ExportFedRampRev5CisCrmControls(FedRampCisCrmExportViewModel data,
			IFedrampExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default)
		{
			return await Task.Run(async () =>
			{
				using var excelEngine = new ExcelEngine();
				var application = excelEngine.Excel;
				application.DefaultVersion = ExcelVersion.Xlsx;
				var path = "";
				var highBaseline = false;
				// The checks run in order, so a categorization containing "High" wins over
				// "Moderate" and "Low", and any text containing none of the three falls through to
				// the fourth template. OverallCategorization must be non-null here, because
				// Contains is called on it directly.
				if (data.SecurityPlan.OverallCategorization.Contains("High"))
				{
					path = "Exports/Resources/FedRAMP/rev5/RenlaRen-FedRAMP-High-CIS-Workbook-Template.xlsx";
					// highBaseline is passed down to processCISEntry. When it is false, the CRM
					// sheet is written one row below the CIS row; for High it uses the same row
					// number.
					highBaseline = true;
				}
				else if (data.SecurityPlan.OverallCategorization.Contains("Moderate"))
				{
					path = "Exports/Resources/FedRAMP/rev5/RenlaRen-FedRAMP-Moderate-CIS-Workbook-Template.xlsx";
				}
				else if (data.SecurityPlan.OverallCategorization.Contains("Low"))
				{
					path = "Exports/Resources/FedRAMP/rev5/RenlaRen-FedRAMP-Low-CIS-Workbook-Template.xlsx";
				}
				else
				{
					path = "Exports/Resources/FedRAMP/rev5/RenlaRen-FedRAMP-LI-SaaS-CIS-Workbook-Template.xlsx";
				}

				// The template path is relative, so it resolves against the process working
				// directory. A missing template throws before any workbook is opened.
				using var stream = new FileStream(path, FileMode.Open, FileAccess.Read);
				IWorkbook workbook = application.Workbooks.Open(stream);
				// The title text built here is copied to sheet 4 further down, so both sheets
				// always show the same title.
				workbook.Worksheets[0].Range["C1"].Text =
					"FedRAMP® System Security Plan (SSP) Appendix J: " + data.SecurityPlan.SystemName +
					" CIS and CRM Workbook";
				workbook.Worksheets[0].Range["B5"].Text = data.SecurityPlan.CspOrgName;
				// The check reads the cell back after assignment, so both a null and an empty
				// CspOrgName get the explanatory note.
				if (string.IsNullOrEmpty(workbook.Worksheets[0].Range["B5"].Text))
				{
					AddCommentToCell(workbook.Worksheets[0], "B5",
						$"There is no CSP Organization Name provided in the Preparation tab for SSP #{data.SecurityPlan.Id} in RenlaRen.");
				}

				workbook.Worksheets[0].Range["C5"].Text = data.SecurityPlan.SystemName;
				workbook.Worksheets[0].Range["E5"].Text = data.SecurityPlan.OtherIdentifier;
				if (string.IsNullOrEmpty(workbook.Worksheets[0].Range["E5"].Text))
				{
					AddCommentToCell(workbook.Worksheets[0], "E5",
						$"There is no Other Identifier provided in the Basic Info tab for SSP #{data.SecurityPlan.Id} in RenlaRen.");
				}

				workbook.Worksheets[0].Range["F5"].Text = data.SecurityPlan.OverallCategorization;
				// Must come after the C1 assignment on sheet 0, because it copies whatever text
				// that cell holds at this point.
				workbook.Worksheets[4].Range["C1"].Text = workbook.Worksheets[0].Range["C1"].Text;

				var cisWorksheet = workbook.Worksheets[2];
				var crmWorksheet = workbook.Worksheets[3];

				// UsedRange.LastRow bounds the scan. Rows above 4 are never read, and rows with an
				// empty column A are skipped, so blank spacer rows produce no entry.
				var rows = cisWorksheet.UsedRange.LastRow;
				var controlNames = new List<CisWorkbookFields>();
				for (var row = 4; row <= rows; row++)
				{
					if (!string.IsNullOrEmpty(cisWorksheet.Range["A" + row].Text))
					{
						var workbookControl = new CisWorkbookFields();
						workbookControl.Row = row;
						workbookControl.Original = cisWorksheet.Range["A" + row].Text;
						// Captures the text inside a parenthesized group at the very end of the
						// name. For example, "AC-2(a)" gives Part "a". A name without a trailing
						// group gives an empty Part.
						var match = Regex.Match(workbookControl.Original ?? "", @"\(([^)]+)\)$");
						workbookControl.Part = match.Success ? match.Groups[1].Value : "";
						// Despite the variable name, a Part with any digit at all is cleared. For
						// example, the "1" in "AC-2(1)" is cleared, so enhancement numbers stay
						// part of the control id instead of acting as an objective filter.
						bool isAllDigits = workbookControl.Part.Any(char.IsDigit);
						if (isAllDigits)
						{
							workbookControl.Part = "";
						}

						// Normalizes with the rev5 rules and lowercases. For example, "AC-02 (01)"
						// becomes "ac-2.1", and "AC-2(a)" becomes "ac-2" because the rev5 step
						// drops a dot followed by a letter.
						workbookControl.Normalized = FormatFedrampControl(workbookControl.Original, true).ToLower();
						controlNames.Add(workbookControl);
					}
				}

				// Objectives are fetched once for the whole plan and filtered in memory for each
				// control, so the number of database calls does not grow with the number of rows.
				var mergedObjectives =
					await _implementationObjectiveService.GetImplementationObjectivesBySSP(data.SecurityPlan.Id,
						cancellationToken);
				var objectiveResults = mergedObjectives;
				foreach (var ctrl in controlNames)
				{
					// ControlId is lowercased before comparing, but ControlOtherId is compared as
					// stored. An other-id therefore matches only if it is already in the lowercase
					// normalized form.
					var matchingItems = objectiveResults.Where(x =>
						x.ControlId.ToLower() == ctrl.Normalized || x.ControlOtherId == ctrl.Normalized).ToList();

					// A new list per control row, shared by every objective written to that row.
					// The CRM inheritance answer for the row therefore reflects all of the row's
					// objectives together.
					var inheritanceYesNoDep = new List<string>();
					if (matchingItems.Count() > 0)
					{
						// Without a Part, every objective for the control marks the row. With a
						// Part, only objectives whose ObjectiveName, after removing "(", starts
						// with the Part (ignoring case) are used. For example, Part "b" matches
						// "(b) ...".
						if (ctrl.Part == "")
						{
							foreach (var matchingItem in matchingItems)
							{
								processCISEntry(cisWorksheet, crmWorksheet, ctrl.Row, matchingItem, inheritanceYesNoDep,
									highBaseline);
							}
						}
						else
						{
							var matchingObjectives =
								matchingItems.Where(x =>
										x.ObjectiveName.Replace("(", "").StartsWith(ctrl.Part, StringComparison.OrdinalIgnoreCase))
									.ToList();
							// A row whose part matches no objective is left exactly as the
							// template had it.
							if (matchingObjectives.Count() > 0)
							{
								foreach (var matchingObjective in matchingObjectives)
								{
									processCISEntry(cisWorksheet, crmWorksheet, ctrl.Row, matchingObjective, inheritanceYesNoDep,
										highBaseline);
								}
							}
						}
					}
				}

				// Activating sheet 0 before saving makes the downloaded file open on the first
				// sheet.
				workbook.Worksheets[0].Activate();
				// The stream is not disposed here. It is handed to the FileStreamResult, which
				// serves it to the client.
				var outputStream = new MemoryStream();
				workbook.SaveAs(outputStream);
				// Rewinding is required; after SaveAs the position sits at the end and a reader
				// would get an empty file.
				outputStream.Position = 0;

				// The download name combines the categorization, the cleaned system name and the
				// UTC date in yyyyMMdd form.
				var fileName = _fileStorageService.RemoveIllegalCharacters(data.SecurityPlan.SystemName, cancellationToken);
				var result = new FileStreamResult(outputStream, "application/excel")
				{
					FileDownloadName =
						$"FedRAMP_{data.SecurityPlan.OverallCategorization}_-_{fileName}_fedramp_rev5_cis_crm_{DateTime.UtcNow:yyyyMMdd}.xlsx"
				};
				outputStream.Position = 0;
				// The workbook is closed and the engine disposed explicitly; the using declaration
				// disposes the engine again when the lambda ends.
				workbook.Close();
				excelEngine.Dispose();
				return result;
			}, cancellationToken);
		}

		/// <summary>
		/// Marks one objective onto a CIS row. Each comma-separated status sets an "X" in a status
		/// column, and each responsibility sets an "X" in a responsibility column while adding an
		/// inheritance answer to the row's shared list. The combined answer and the customer
		/// responsibility text then go into columns B and C of the CRM sheet.
		/// </summary>
		private void processCISEntry(IWorksheet cisWorksheet, IWorksheet crmWorksheet, int rowNumber,
			MergedObjectives obj, List<string> inheritanceValues, bool highBaseLine)
		{
			// Status must be non-null. Entries are trimmed and empty ones dropped, so
			// "Implemented, Planned" marks both column B and column D on the same row.
			var implementationStatuses = obj.Status.Split(',',
				StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
			foreach (var status in implementationStatuses)
			{
				var strCellNames = "";
				// Status columns: B for implemented, C for partial, D for planned, in remediation,
				// not implemented or risk accepted, F for not applicable or archived, and M for
				// inherited. Any unrecognized status lands in E, so an unexpected value is still
				// visible on the sheet.
				switch (status.ToLower())
				{
					case "fully implemented":
					case "implemented":
						strCellNames = "B";
						break;
					case "partially implemented":
					case "partial":
						strCellNames = "C";
						break;
					case "planned":
					case "in remediation":
					case "not implemented":
					case "risk accepted":
						strCellNames = "D";
						break;
					case "not-applicable":
					case "not applicable":
					case "archived":
						strCellNames = "F";
						break;
					case "inherited":
						strCellNames = "M";
						break;
					default:
						strCellNames = "E";
						break;
				}

				cisWorksheet.Range[strCellNames + rowNumber.ToString()].Text = "X";
				cisWorksheet.Range[strCellNames + rowNumber.ToString()].CellStyle.HorizontalAlignment =
					ExcelHAlign.HAlignCenter;
			}

			// Empty until a responsibility matches. It then holds a column letter from G to M,
			// which is checked before the cell is marked.
			var strResponsibilityOptionCellName = "";
			string inheritanceStatus = "N/A";
			// Counts the provider, system-specific, hybrid and inherited responsibilities seen so
			// far for this objective, in list order. For example, "Provider, Hybrid, Customer"
			// reaches 2 before the customer entry, so that entry adds "Yes", while "Customer"
			// alone adds "Partial".
			var CentralizedResponsibilityCount = 0;
			// Responsibility must be non-null. It is split and trimmed the same way as Status, so
			// the order of entries decides what each customer or shared entry adds.
			var responsibilities = obj.Responsibility.Split(',',
				StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
			foreach (var responsibility in responsibilities)
			{
				switch (responsibility.ToLower())
				{
					case "provider":
					case "service provider corporate":
					case "sp-corporate":
						strResponsibilityOptionCellName = "G";
						CentralizedResponsibilityCount += 1;
						inheritanceValues.Add("Yes");
						break;
					case "provider (system specific)":
					case "service provider system specific":
					case "sp-system":
						strResponsibilityOptionCellName = "H";
						CentralizedResponsibilityCount += 1;
						inheritanceValues.Add("Yes");
						break;
					case "hybrid":
					case "service provider hybrid (corporate and system specific)":
					case "sp-corporate, sp-system":
						strResponsibilityOptionCellName = "I";
						inheritanceValues.Add("Yes");
						CentralizedResponsibilityCount += 1;
						break;
					case "customer":
					case "configured by customer (customer system specific)":
					case "customer-configured":
						strResponsibilityOptionCellName = "J";
						if (CentralizedResponsibilityCount > 1)
						{
							inheritanceValues.Add("Yes");
						}
						else
						{
							inheritanceValues.Add("Partial");
						}

						break;
					case "customer configured":
					case "provided by customer (customer system specific)":
						strResponsibilityOptionCellName = "K";
						inheritanceValues.Add("No");
						break;
					case "shared":
					case "shared (service provider and customer responsibility)":
					case "sp-corporate, customer-configured":
						strResponsibilityOptionCellName = "L";
						if (CentralizedResponsibilityCount > 1)
						{
							inheritanceValues.Add("Yes");
						}
						else
						{
							inheritanceValues.Add("Partial");
						}

						break;
					// Inherited entries increment the count before testing it. "Inherited" alone
					// gives 1 and adds "Partial", while "Provider, Inherited" gives 2 and adds
					// "Yes".
					case "inherited":
					case "inherited from pre-existing fedramp authorization":
						strResponsibilityOptionCellName = "M";
						CentralizedResponsibilityCount += 1;
						if (CentralizedResponsibilityCount > 1)
						{
							inheritanceValues.Add("Yes");
						}
						else
						{
							inheritanceValues.Add("Partial");
						}

						break;
				}

				if (!string.IsNullOrEmpty(strResponsibilityOptionCellName))
				{
					cisWorksheet.Range[strResponsibilityOptionCellName + rowNumber.ToString()].Text = "X";
					cisWorksheet.Range[strResponsibilityOptionCellName + rowNumber.ToString()].CellStyle.HorizontalAlignment =
						ExcelHAlign.HAlignCenter;
				}
			}

			// Combines everything collected for the row so far: any "No" gives "No", otherwise any
			// "Partial" gives "Partial", otherwise "Yes". An empty list therefore yields "Yes".
			// Each later objective on the same row rewrites the cell with the combined answer.
			var inheritanceYesNo = "Yes";
			if (inheritanceValues.Contains("No"))
			{
				inheritanceYesNo = "No";
			}
			else if (inheritanceValues.Contains("Partial"))
			{
				inheritanceYesNo = "Partial";
			}

			// rowNumber is a value parameter, so shifting it for non-High templates affects only
			// this call's CRM and later writes, not the caller's CIS row.
			if (!highBaseLine)
			{
				rowNumber += 1;
			}

			crmWorksheet.Range["B" + rowNumber.ToString()].Text = inheritanceYesNo;
			crmWorksheet.Range["B" + rowNumber.ToString()].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;

			// Customer responsibility text has its HTML removed. Without any text, the cell
			// content defaults to "N/A".
			if (!string.IsNullOrEmpty(obj.CustomerResponsibility))
			{
				inheritanceStatus = StripHTML(obj.CustomerResponsibility);
			}

			// The first objective fills an empty C cell, even with "N/A". Later objectives append
			// their text after a space but never append "N/A". For example, an objective with no
			// text followed by one with "X" gives "N/A X".
			if (crmWorksheet.Range["C" + rowNumber.ToString()].Text == null ||
			    crmWorksheet.Range["C" + rowNumber.ToString()].Text == "")
			{
				crmWorksheet.Range["C" + rowNumber.ToString()].Text = inheritanceStatus;
			}
			else
			{
				if (inheritanceStatus != "N/A")
				{
					crmWorksheet.Range["C" + rowNumber.ToString()].Text += " " + inheritanceStatus;
				}
			}

			cisWorksheet.Range["C" + rowNumber.ToString()].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
			// Refits every CRM row from 4 down to the current row after each write, so wrapped
			// customer text stays fully visible.
			crmWorksheet.Range["A4:C" + rowNumber.ToString()].AutofitRows();
		}

		/// <summary>
		/// Fills the vulnerability deviation request form. A JSON map file lists sequences; each
		/// names a worksheet, start offsets, entity types and ordered data calls. For each sequence
		/// the method builds named object arrays from the passed lists, fills in missing
		/// identifiers and attachment lists on the deviations, and writes one row per item or a
		/// single row.
		/// </summary>
		public async Task<FileStreamResult> ExportFedrampDeviationRequestExport(List<security_plans> securityPlanList,
			List<Atlas.Models.Deviations> deviationList, List<Atlas.Application.Models.IssueUpdateModel> parentIssues,
			string exportConfigFilepath, IFedrampExportService.FileMetaData fileMetaData,
			CancellationToken cancellationToken = new CancellationToken())
		{
			return await Task.Factory.StartNew(() =>
			{
				using var excelEngine = new ExcelEngine();
				var application = excelEngine.Excel;
				application.DefaultVersion = ExcelVersion.Xlsx;

				var path = @"Exports/Resources/FedRAMP/rev5/FedRAMP-Vulnerability-Deviation-Request-Form.xlsx";
				using var stream = new FileStream(path, FileMode.Open, FileAccess.Read);
				IWorkbook workbook = application.Workbooks.Open(stream);

				// Load the JSON configuration from file
				var jsonConfig = System.IO.File.ReadAllText(exportConfigFilepath);
				// The map must deserialize to a non-null ByotMap with Sequences. Each sequence
				// supplies WsIndex, OffsetTop, OffsetTopStep, OffsetLeft, Entities,
				// DefaultZeroLengthMessage, Iterate and SequenceData.
				var mapping = JsonConvert.DeserializeObject<ByotMap>(jsonConfig);

				// Set only when a sequence lists the security plan entity. It stays empty in the
				// download name otherwise.
				var sspName = string.Empty;
				foreach (var sequence in mapping.Sequences)
				{
					var worksheetIndex = sequence.WsIndex;
					var offsetTop = sequence.OffsetTop;
					var offsetTopStep = sequence.OffsetTopStep;
					var offsetLeft = sequence.OffsetLeft;
					var entities = sequence.Entities;
					var defaultZeroLengthMessage = sequence.DefaultZeroLengthMessage;
					var iterate = sequence.Iterate;

					// Get the worksheet and populate the sequence data onto the spreadsheet
					var worksheet = workbook.Worksheets[worksheetIndex];
					// With no deviations, the sequence's zero-length message goes into the
					// starting cell. The data rows written afterwards start at the same cell, so
					// they can overwrite it.
					if (deviationList.Count == 0)
					{
						PopulateSpreadsheetRow(worksheet, new string[] { defaultZeroLengthMessage }, offsetTop, offsetLeft);
					}

					// Create object arrays to be iterated on depending on what json property exists
					var objectLists = new List<(object[] items, string name)>();
					// Filled from the first security plan. The plan entity must be listed before
					// the deviation entity for the deviation file lookup to use the real plan id
					// instead of 0.
					var securityPlanId = 0;
					foreach (var entity in entities)
					{
						// Entity names from the JSON map resolve to types in this class's
						// namespace (Deviations, joined into the entity's, in Atlas.Models). A name that does not resolve is logged and contributes no
						// array, which later makes a referenced object name fail in PopulateRow.
						var type = Type.GetType(typeof(FedrampExportService).Namespace + "." + entity) ??
							Type.GetType(typeof(Deviations).Namespace + "." + entity);
						if (type != null)
						{
							if (type == typeof(SecurityPlans))
							{
								var castedArray = securityPlanList.Cast<object>().ToArray();
								// securityPlanList must hold at least one plan whenever the plan
								// entity appears in a sequence.
								var ssp = securityPlanList[0];
								securityPlanId = ssp.Id;
								sspName = ssp.SystemName;
								objectLists.Add((castedArray, entity));
							}

							if (type == typeof(Deviations))
							{
								var castedArray = deviationList.Cast<object>().ToArray();

								// For each deviation, the code reads fields by reflection, loads
								// the tag mappings and the plan's files, and appends each file
								// whose Id is a tag-mapping ParentId as a "<p>name</p>" paragraph.
								// The changes are made through the array elements, which come from
								// deviationList.
								for (int i = 0; i <= castedArray.Length - 1; i++)
								{
									var devId = GetPropertyValue(castedArray, i, "Id", false);
									var otherIdentifier = GetPropertyValue(castedArray, i, "OtherIdentifier", false);
									var evidenceAttachments = GetPropertyValue(castedArray, i, "EvidenceAttachments", false);
									var operationalImpacts = GetPropertyValue(castedArray, i, "OperationalImpacts", false);
									var deviationType = GetPropertyValue(castedArray, i, "DeviationType", false);

									// Both lookups block synchronously inside the worker task.
									// Their arguments do not depend on i, so every deviation
									// receives the same file list.
									var task = this.GetSSPMappings(27, cancellationToken);
									var ssp_mappings = task.GetAwaiter().GetResult();

									var task2 = this.GetDeviationFiles(securityPlanId);
									var deviationFiles = task2.GetAwaiter().GetResult();

									var evidenceFiles = new StringBuilder();
									var operationalFiles = new StringBuilder();

									var file_parents_list = ssp_mappings.Select(x => x.ParentId).ToHashSet();

									foreach (var file in deviationFiles)
									{
										if (file_parents_list.Contains(file.Id))
										{
											evidenceFiles.Append("<p>" + file.TrustedDisplayName + "</p>");
											operationalFiles.Append("<p>" + file.TrustedDisplayName + "</p>");
										}
									}

									// DeviationType must be non-null, since its ToString is called
									// directly. Only these two exact type strings receive the file
									// list, in EvidenceAttachments or OperationalImpacts
									// respectively.
									if (deviationType.ToString() == "False Positive (FP)")
									{
										if (string.IsNullOrEmpty(evidenceAttachments?.ToString()))
										{
											((Atlas.Models.Deviations)castedArray[i]).EvidenceAttachments = evidenceFiles.ToString();
										}
										else
										{
											((Atlas.Models.Deviations)castedArray[i]).EvidenceAttachments += evidenceFiles.ToString();
										}
									}

									if (deviationType.ToString() == "Operational Requirements (OR)")
									{
										if (string.IsNullOrEmpty(operationalImpacts?.ToString()))
										{
											((Atlas.Models.Deviations)castedArray[i]).OperationalImpacts = operationalFiles.ToString();
										}
										else
										{
											((Atlas.Models.Deviations)castedArray[i]).OperationalImpacts +=
												operationalFiles.ToString();
										}
									}

									// A deviation without OtherIdentifier gets "DR-" plus its Id.
									// For example, Id 42 becomes "DR-42".
									if (string.IsNullOrEmpty(otherIdentifier?.ToString()))
									{
										((Atlas.Models.Deviations)castedArray[i]).OtherIdentifier = "DR-" + devId.ToString();
									}
								}

								objectLists.Add((castedArray, entity));
							}

							if (type == typeof(Issues))
							{
								var castedArray = parentIssues.Cast<object>().ToArray();
								for (int i = 0; i <= castedArray.Length - 1; i++)
								{
									var issueId = GetPropertyValue(castedArray, i, "Id", false);
									var otherIdentifier = GetPropertyValue(castedArray, i, "OtherIdentifier", false);
									// Issues without OtherIdentifier get "V-" plus the Id in the
									// same way, for example "V-7".
									if (string.IsNullOrEmpty(otherIdentifier?.ToString()))
									{
										((Atlas.Application.Models.IssueUpdateModel)castedArray[i]).OtherIdentifier =
											"V-" + issueId.ToString();
									}
								}

								objectLists.Add((castedArray, entity));
							}
						}
						else
						{
							// An unresolved entity is only logged. A data call that later names it
							// throws ArgumentException from PopulateRow.
							Console.WriteLine("[ERROR] Type " + entity + " not found.");
						}
					}

					// Build a column reference so RowCompose functions that use an index can be conditionally set
					var labelIndex = new Dictionary<string, int>();
					var index = 0;
					foreach (var labelValuePair in sequence.SequenceData)
					{
						labelIndex[labelValuePair.Label] = index;
						index++;
					}

					// Populate the data sequence to the spreadsheet
					string[] populatedRow;
					switch (iterate)
					{
						case "all":
							// objectLists must be non-empty for Min to succeed. The row count is
							// the shortest array's length, so one plan and five deviations in the
							// same sequence produce a single row.
							var maxLength = objectLists.Min(e => e.items.Length);
							// Loop over each item in the array
							for (var i = 0; i < maxLength; i++)
							{
								// i is passed as indexOverride. PopulateRow applies it only when
								// it is above 0, so the first row uses each data call's configured
								// index.
								populatedRow = PopulateRow(sequence.SequenceData, i, objectLists.ToArray());
								populatedRow = PopulateRowPostProcessing(populatedRow, labelIndex);
								PopulateSpreadsheetRow(worksheet, populatedRow, offsetTop, offsetLeft);
								// offsetTop is a copy taken from the sequence, so stepping it down
								// here does not change the map for later sequences.
								offsetTop += offsetTopStep; // Move down one row for the next set
							}

							break;
						// "1x" and any other value write a single row from index 0 and skip
						// post-processing, so labels used only for post-processing are not
						// required there.
						case "1x":
							populatedRow = PopulateRow(sequence.SequenceData, 0, objectLists.ToArray());
							PopulateSpreadsheetRow(worksheet, populatedRow, offsetTop, offsetLeft);
							break;
						default:
							// Optionally handle unknown iteration types
							populatedRow = PopulateRow(sequence.SequenceData, 0, objectLists.ToArray());
							PopulateSpreadsheetRow(worksheet, populatedRow, offsetTop, offsetLeft);
							break;
					}
				}

				// Convert the filled workbook to stream and return
				workbook.Worksheets[0].Activate();
				var outputStream = new MemoryStream();
				workbook.SaveAs(outputStream);
				outputStream.Position = 0;

				var result = new FileStreamResult(outputStream, "application/excel")
				{
					FileDownloadName =
						$"FedRAMP-{sspName}-Vulnerability-Deviation-Request-Form_{DateTime.UtcNow:yyyyMMdd}.xlsx"
				};

				outputStream.Position = 0;
				workbook.Close();

				return result;
			}, cancellationToken);
		}

		/// <summary>
		/// Builds the rev5 inventory sheet. For each asset it inserts a row, fills columns A
		/// through Y, and adds notes where IP addresses or people are missing. Hardware assets also
		/// append the names, versions, patch levels and functions of their child software inventory
		/// items.
		/// </summary>
		public async Task<FileStreamResult> ExportFedRampRev5Inventory(security_plans ssp, List<assets> assetList,
			IFedrampExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default)
		{
			return await Task.Factory.StartNew(() =>
			{
				using var excelEngine = new ExcelEngine();
				var application = excelEngine.Excel;
				application.DefaultVersion = ExcelVersion.Xlsx;

				using var stream = new FileStream(
					"Exports/Resources/FedRAMP/rev5/FedRAMP-Inventory-Template.xlsx", FileMode.Open, FileAccess.Read);
				IWorkbook workbook = application.Workbooks.Open(stream);
				IWorksheet worksheet = workbook.Worksheets[0];
				// rowCounter is never advanced. Each asset is inserted at row 3, pushing the rows
				// written before it down, so the sheet lists assets in reverse order of assetList.
				var rowCounter = 3;
				foreach (var asset in assetList)
				{
					var function = "";
					var softwareInventoryAssets = new List<SoftwareInventory>();
					if (asset.AssetCategory == "Hardware")
					{
						function = !string.IsNullOrEmpty(asset.Purpose) ? asset.Purpose + ";" : "";

						// Queried once per hardware asset and filtered in memory by
						// ParentHardwareAssetId, then ordered by name.
						var softwareInventories = _dataRepository.Read<SoftwareInventory>();
						softwareInventoryAssets.AddRange(softwareInventories.Where(x => x.ParentHardwareAssetId == asset.Id)
							.OrderBy(x => x.Name)
							.ToList());
					}
					else if (asset.AssetCategory == "Software")
					{
						function = !string.IsNullOrEmpty(asset.SoftwareFunction) ? asset.SoftwareFunction + ";" : "";
					}

					worksheet.InsertRow(rowCounter, 1);
					worksheet.Range[$"A{rowCounter}:Y{rowCounter}"].CellStyle.Borders[ExcelBordersIndex.EdgeBottom]
						.LineStyle = ExcelLineStyle.Medium;
					worksheet.Range["A" + rowCounter.ToString()].Text = asset.Name;

					var strIPs = string.Empty;
					var ipv4 = asset.IPAddress;
					var ipv6 = asset.IPv6Address;

					// Turns each run of semicolons, commas or whitespace into one newline. For
					// example, "a; b" becomes "a\nb". Empty input becomes null, so it counts as
					// missing below.
					ipv4 = NormalizeIpString(ipv4);
					ipv6 = NormalizeIpString(ipv6);

					// When both address families are present, they are joined with a newline, IPv4
					// first.
					if (!string.IsNullOrEmpty(ipv4) && !string.IsNullOrEmpty(ipv6))
					{
						strIPs = ipv4 + "\n" + ipv6;
					}
					else if (!string.IsNullOrEmpty(ipv4))
					{
						strIPs = ipv4;
					}
					else if (!string.IsNullOrEmpty(ipv6))
					{
						strIPs = ipv6;
					}

					worksheet.Range["B" + rowCounter.ToString()].Text = strIPs;
					// The note about a missing address is added only for hardware; software rows
					// may leave column B empty without a note.
					if (string.IsNullOrEmpty(worksheet.Range["B" + rowCounter.ToString()].Text) &&
					    asset.AssetCategory == "Hardware")
					{
						AddCommentToCell(worksheet, "B" + rowCounter.ToString(),
							$"There is no IPv4 or IPv6 IP address associated with asset #{asset.Id} in RenlaRen.");
					}

					// Nullable flags print as "Yes" or "No", and null as an empty cell.
					worksheet.Range["C" + rowCounter.ToString()].Text = NullableBoolToString(asset.bVirtual);
					worksheet.Range["D" + rowCounter.ToString()].Text = NullableBoolToString(asset.bPublicFacing);
					worksheet.Range["E" + rowCounter.ToString()].Text = asset.FQDN;
					worksheet.Range["F" + rowCounter.ToString()].Text = asset.NetBIOS;
					worksheet.Range["G" + rowCounter.ToString()].Text = asset.MACAddress;
					worksheet.Range["H" + rowCounter.ToString()].Text = NullableBoolToString(asset.bAuthenticatedScan);
					worksheet.Range["I" + rowCounter.ToString()].Text = asset.BaselineConfiguration;
					worksheet.Range["J" + rowCounter.ToString()].Text =
						asset.OperatingSystem + " " + asset.OSVersion;
					worksheet.Range["K" + rowCounter.ToString()].Text = asset.Location;
					worksheet.Range["L" + rowCounter.ToString()].Text = asset.AssetType;
					worksheet.Range["M" + rowCounter.ToString()].Text = asset.Manufacturer + " " + asset.Model;
					worksheet.Range["N" + rowCounter.ToString()].Text = NullableBoolToString(asset.bLatestScan);
					// Vendor, software and patch-level cells end with ";" so that appended
					// inventory entries read as a semicolon list.
					worksheet.Range["O" + rowCounter.ToString()].Text =
						!string.IsNullOrEmpty(asset.SoftwareVendor) ? asset.SoftwareVendor + ";" : "";
					worksheet.Range["P" + rowCounter.ToString()].Text =
						!string.IsNullOrEmpty(asset.SoftwareName) || !string.IsNullOrEmpty(asset.SoftwareVersion)
							? asset.SoftwareName + " " + asset.SoftwareVersion + ";"
							: "";
					worksheet.Range["Q" + rowCounter.ToString()].Text =
						!string.IsNullOrEmpty(asset.PatchLevel) ? asset.PatchLevel + ";" : "";
					worksheet.Range["R" + rowCounter.ToString()].Text = asset.DiagramLevel;
					worksheet.Range["S" + rowCounter.ToString()].Text = StripHTML(asset.Notes);
					worksheet.Range["T" + rowCounter.ToString()].Text =
						asset.SerialNumber + " " + asset.AssetTagNumber;
					worksheet.Range["U" + rowCounter.ToString()].Text = asset.VLANId;
					if (asset.SystemAdministratorId == null)
					{
						AddCommentToCell(worksheet, "V" + rowCounter.ToString(),
							$"There is no System Administrator associated with this asset #{asset.Id} in RenlaRen.");
					}
					else
					{
						// The user lookup is awaited by reading Result, blocking the worker
						// thread. Both a null id and an unknown user give the same note instead of
						// a name.
						var SystemAdministrator = _userService.GetUserById(asset.SystemAdministratorId,
							default);
						if (SystemAdministrator.Result != null)
						{
							string systemAdministrator = SystemAdministrator.Result.FirstName +
							                             " " + SystemAdministrator.Result.LastName;
							worksheet.Range["V" + rowCounter.ToString()].Text = systemAdministrator;
						}
						else
						{

							AddCommentToCell(worksheet, "V" + rowCounter.ToString(),
								$"There is no System Administrator associated with this asset #{asset.Id} in RenlaRen.");
						}
					}
					if (asset.AssetOwnerId == null)
					{
						AddCommentToCell(worksheet, "W" + rowCounter.ToString(),
							$"There is no Asset Owner associated with asset #{asset.Id} in RenlaRen.");
					}
					else
					{
						var assetOwner = _userService.GetUserById(asset.AssetOwnerId, default);
						if (assetOwner.Result != null)
						{
							string owner = assetOwner.Result.FirstName + " " + assetOwner.Result.LastName;
							worksheet.Range["W" + rowCounter.ToString()].Text = owner;
						}
						else
						{

							AddCommentToCell(worksheet, "W" + rowCounter.ToString(),
								$"There is no Asset Owner associated with asset #{asset.Id} in RenlaRen.");
						}
					}
					worksheet.Range["X" + rowCounter.ToString()].Text = function;
					worksheet.Range["Y" + rowCounter.ToString()].Text = asset.EndOfLifeDate.ToString();

					if (softwareInventoryAssets.Any())
					{
						// Each column gets the asset's own value, a newline, then every inventory
						// item's non-empty value followed by ";\n". For example, O holding "V;"
						// with items "A" and "B" becomes "V;\nA;\nB;\n".
						var columnPropertyMappings = new Dictionary<string, Func<SoftwareInventory, string>>
						{
							{ "O", inv => inv.Name },
							{ "P", inv => inv.Name + " " + inv.Version },
							{ "Q", inv => inv.PatchLevel },
							{ "X", inv => inv.Function }
						};

						foreach (var (column, propertyFunc) in columnPropertyMappings)
						{
							// Retrieve the current value in the cell
							var currentValue = worksheet.Range[column + rowCounter.ToString()].Text;

							// Aggregate over the software inventory
							var aggregatedValues = softwareInventoryAssets.Aggregate("", (current, inv) =>
								current + (!string.IsNullOrEmpty(propertyFunc(inv)) ? propertyFunc(inv) + ";\n" : ""));

							// Combine the aggregated values with the current value and update the cell
							worksheet.Range[column + rowCounter.ToString()].Text =
								!string.IsNullOrEmpty(currentValue) ? currentValue + "\n" + aggregatedValues : aggregatedValues;
						}
					}

					// Top alignment and wrap apply to every row so far, and rows and columns are
					// refitted after each asset because inserted rows change the layout.
					worksheet.Range["A" + rowCounter + ":Y" + rowCounter].VerticalAlignment = ExcelVAlign.VAlignTop;
					worksheet.Range[$"A1:Y{rowCounter}"].WrapText = true;
					worksheet.Range["A1:Y" + rowCounter].AutofitRows();
					worksheet.Range["A1:Y" + rowCounter].AutofitColumns();
				}

				// Row 6 is refitted once more after all assets have been inserted.
				worksheet.AutofitRow(6);
				var outputStream = new MemoryStream();
				workbook.Worksheets[0].Activate();
				workbook.SaveAs(outputStream);
				outputStream.Position = 0;

				var fileName = _fileStorageService.RemoveIllegalCharacters(ssp.SystemName, cancellationToken);
				var result = new FileStreamResult(outputStream, "application/excel")
				{
					FileDownloadName =
						$"FedRAMP_{ssp.OverallCategorization}_-_{fileName}_fedramp_rev5_inventory_{DateTime.UtcNow:yyyyMMdd}.xlsx"
				};

				workbook.Close();

				return result;
			}, cancellationToken);
		}

		/// <summary>
		/// Writes the POA&amp;M workbook. Links, files, milestones and POC properties for all
		/// issues are loaded in four queries and grouped by parent id. The template is cloned, and
		/// each issue goes to sheet 0 (open) or sheet 1 (closed or cancelled). The filled workbook
		/// is saved to a timestamped file under temp, and the open FileStream is returned at
		/// position 0; the caller owns and must dispose it.
		/// </summary>
		public async Task<FileStream> ExportFedRampSecurityPlanPoams(security_plans ssp, List<issues> issues,
			ExportEnums.FedRAMPVersion version,
			IFedrampExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default)
		{
			var stopwatch = Stopwatch.StartNew();
			var sourceExcelEngine = new ExcelEngine();
			var outputExcelEngine = new ExcelEngine();
			try
			{
				var issueIds = issues.Select(issue => issue.Id).ToList();

				var linksRepo = _dataRepository.Read<links>(null, cancellationToken)
					.Where(link => issueIds.Contains(link.ParentId) && link.ParentModule == "issues");
				var linksList = await linksRepo.ToListAsync(cancellationToken);

				var filesRepo = _dataRepository.Read<files>(null, cancellationToken)
					.Where(file => issueIds.Contains(file.ParentId) && file.ParentModule == "issues");
				var filesList = await filesRepo.ToListAsync(cancellationToken);

				var milestonesRepo = _dataRepository.Read<Milestones>(null, cancellationToken)
					.Where(milestone => issueIds.Contains(milestone.ParentId) && milestone.ParentModule == "issues");
				var milestonesList = await milestonesRepo.ToListAsync(cancellationToken);

				// Only properties keyed "POC" whose Value is not the literal text "NULL" are
				// loaded. MapPoam uses the one with the highest Id.
				var propertiesRepo = _dataRepository.Read<Properties>(null, cancellationToken)
					.Where(property => issueIds.Contains(property.ParentId) && property.ParentModule == "issues" &&
					                   property.Key == "POC" && property.Value != "NULL");
				var propertiesList = await propertiesRepo.ToListAsync(cancellationToken);

				// The grouped dictionaries let MapPoam fetch an issue's related rows by Id without
				// further queries.
				var linksDict = linksList
					.GroupBy(link => link.ParentID)
					.ToDictionary(group => group.Key, group => group.ToList());

				var filesDict = filesList
					.GroupBy(file => file.ParentId)
					.ToDictionary(group => group.Key, group => group.ToList());

				var milestonesDict = milestonesList
					.GroupBy(milestone => milestone.ParentID)
					.ToDictionary(group => group.Key, group => group.ToList());

				var propertiesDict = propertiesList
					.GroupBy(property => property.ParentId)
					.ToDictionary(group => group.Key, group => group.ToList());

				var path = "";
				// rev4 reads its template from a different resource folder than every other
				// version.
				if (version == ExportEnums.FedRAMPVersion.rev4)
				{
					path = @"Resources/FedRAMP/ExcelTemplates/FedRAMP-POAM-Template.xlsx";
				}
				else
				{
					path = @"Exports/Resources/FedRAMP/rev5/FedRAMP-POAM-Template.xlsx";
				}

				var fileName = _fileStorageService.RemoveIllegalCharacters(ssp.SystemName, cancellationToken);
				// The path includes the UTC time to the second, so repeated exports for the same
				// plan normally get separate files.
				var outputStreamPath =
					$"temp/FedRAMP_{ssp.OverallCategorization}-{fileName}_fedramp_{version}_POAMs_{DateTime.UtcNow:yyyyMMddHHmmss}.xlsx";

				// The temp folder is relative to the working directory and is created on first
				// use.
				if (!System.IO.Directory.Exists("temp"))
				{
					System.IO.Directory.CreateDirectory("temp");
				}

				// Read from source file
				var sourceApplication = sourceExcelEngine.Excel;
				sourceApplication.DefaultVersion = ExcelVersion.Xlsx;

				// The exception from Open is captured and rethrown only after the source stream is
				// disposed, so the template file handle is released even when the template cannot
				// be opened.
				var sourceStream = new FileStream(path, FileMode.Open, FileAccess.Read);
				object tempException = null;
				IWorkbook tempSourceWorkbook = null;

#pragma warning disable CA1031 // Do not catch general exception types
				try
				{
					tempSourceWorkbook = sourceApplication.Workbooks.Open(sourceStream);
				}
				catch (Exception ex)
				{
					tempException = ex;
				}

				await sourceStream.DisposeAsync();

				if (tempException != null)
				{
					throw (Exception)tempException!;
				}

#pragma warning restore CA1031 // Do not catch general exception types

				var outputApplication = outputExcelEngine.Excel;
				outputApplication.DefaultVersion = ExcelVersion.Xlsx;
				// Only the clone is filled. The source workbook is closed right after the first
				// save, so nothing is written back to the template.
				var outputWorkbook = tempSourceWorkbook.Clone();

				// Duplicating the workbook
				var workbook1Worksheet1 = outputWorkbook.Worksheets[0];
				var workbook1Worksheet2 = outputWorkbook.Worksheets[1];
				var outputStreamInMemory = new FileStream(outputStreamPath, FileMode.Create, FileAccess.ReadWrite);
				// Saves an unfilled copy into the new file right away. The content is replaced by
				// the final save at the end.
				outputWorkbook.SaveAs(outputStreamInMemory);
				tempSourceWorkbook.Close();


				// Parameters for CSP and worksheet names
				workbook1Worksheet1.Range["A3"].Text = ssp.CspOrgName;
				workbook1Worksheet1.Range["B3"].Text = ssp.SystemName;
				workbook1Worksheet1.Range["C3"].Text = ssp.OverallCategorization;
				workbook1Worksheet1.Range["D3"].Text = DateTime.UtcNow.ToShortDateString();
				workbook1Worksheet1.Range["A3:D3"].CellStyle.Font.Size = 10;

				workbook1Worksheet2.Range["A3"].Text = ssp.CspOrgName;
				workbook1Worksheet2.Range["B3"].Text = ssp.SystemName;
				workbook1Worksheet2.Range["C3"].Text = ssp.OverallCategorization;
				workbook1Worksheet2.Range["D3"].Text = DateTime.UtcNow.ToShortDateString();
				workbook1Worksheet2.Range["A3:D3"].CellStyle.Font.Size = 10;

				// Both counters start at 5 and are incremented before use, so the first open issue
				// and the first closed issue each land on row 6 of their sheet.
				int closedRowNumber = 5;
				int openRowNumber = 5;
				int issueCounter = 0;
				Int32 cellCounter = 0;
				foreach (var issue in issues)
				{
					// Getting worksheet based on issue status
					// Closed or Cancelled will go in the second sheet
					// Others will go in the first sheet
					int worksheetNumber = 0;
					int rowNumber;
					// Only the exact statuses "Closed" and "Cancelled" go to the second sheet; any
					// other status, including null, goes to the first.
					if (issue.Status == "Closed" || issue.Status == "Cancelled")
					{
						worksheetNumber = 1;
						closedRowNumber += 1;
						rowNumber = closedRowNumber;
					}
					else
					{
						worksheetNumber = 0;
						openRowNumber += 1;
						rowNumber = openRowNumber;
					}

					// Filling out issue to excel spreadsheet
					var columnsAndValues = this.MapPoam(issue, outputWorkbook.Worksheets[worksheetNumber], rowNumber, ssp.CspOrgName, linksDict, filesDict, milestonesDict, propertiesDict);
					foreach (var cellColumnAndValue in columnsAndValues)
					{
						outputWorkbook.Worksheets[worksheetNumber]
							.Range[$"{cellColumnAndValue.Column}{rowNumber}"].Text = cellColumnAndValue.Value;
						if (cellColumnAndValue.AddComment)
						{
							AddCommentToCell(outputWorkbook.Worksheets[worksheetNumber],
								$"{cellColumnAndValue.Column}{rowNumber}", cellColumnAndValue.Comment);
						}

						cellCounter++;
					}

					issueCounter++;
				}

				outputWorkbook.Worksheets[0].Activate();

				// Truncating the file before the second save drops the unfilled copy, so the file
				// holds only the final workbook.
				outputStreamInMemory.SetLength(0);
				outputWorkbook.SaveAs(outputStreamInMemory);
				outputStreamInMemory.Position = 0;
				return outputStreamInMemory;
			}
			finally
			{
				// Both engines are disposed whether the export succeeds or fails. A disposal error
				// is only logged, so it cannot hide an exception raised by the export itself.
				stopwatch.Stop();
				try
				{
					sourceExcelEngine?.Dispose();
					outputExcelEngine?.Dispose();
				}
				catch (Exception ex)
				{
					Console.WriteLine("Error disposing of Excel engines: {0}", ex);
				}
			}
		}


		/// <summary>
		/// Builds the rev5 POA&amp;M workbook for the plan's issues flagged IsPoam, copies the
		/// returned file stream into memory, and uploads it as a file on the security plan. It
		/// returns true once storage has been written.
		/// </summary>
		public async Task<bool> ExportFedRampSecurityPlanPoamsIdOnly(int securityPlanId,
			CancellationToken cancellationToken = default)
		{
			var fileInfo = new IFedrampExportService.FileMetaData() { FileName = "EditExcel" };
			var ssp = await _securityPlanService.Get(securityPlanId);

			var issues = _issueService.GetAllIssuesQuery(securityPlanId, "securityplans").Where(x => x.IsPoam).ToList();
			var resultStream = await ExportFedRampSecurityPlanPoams(ssp, issues,
				Atlas.Application.Enums.ExportEnums.FedRAMPVersion.rev5, fileInfo);
			await using var memoryStream = new MemoryStream();
			await resultStream.CopyToAsync(memoryStream, cancellationToken);

			// Create a file name based on the file stream source name
			var fileName = Path.GetFileName(resultStream.Name);

			// Create IFormFile instance
			var formFile = new FormFile(memoryStream, 0, memoryStream.Length, fileName, fileName);

			var result = await _fileStorageService.UploadFile(securityPlanId, "securityplans", formFile, false);
			await _fileStorageService.SaveFileToStorage(result, securityPlanId, "securityplans",
				formFile.Length, "application/excel");
			return true;
		}

		/// <summary>
		/// Fills the security test case procedures workbook. The template name embeds the
		/// categorization, for example
		/// "FedRAMP-Moderate-Security-Test-Case-Procedures-Template.xlsx". Plan fields go to sheet
		/// 0 for rev4 and to sheet 2 for rev5. Each control test is located on the sheet named
		/// after its control family, grouped by the text it was found under, and each group is
		/// written once by MapTestCaseProcedures.
		/// </summary>
		public async Task<FileStreamResult> ExportFedRampTestCaseProcedures(security_plans ssp,
			List<controlImplementation> controls, ExportEnums.FedRAMPVersion version,
			IFedrampExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default)
		{
			ArgumentNullException.ThrowIfNull(ssp, nameof(ssp));
			ArgumentNullException.ThrowIfNull(controls, nameof(controls));


			return await Task.Factory.StartNew(() =>
			{
				using var excelEngine = new ExcelEngine();
				var application = excelEngine.Excel;
				application.DefaultVersion = ExcelVersion.Xlsx;

				using var stream = version == ExportEnums.FedRAMPVersion.rev4
					? new FileStream(
						"Resources/FedRAMP/ExcelTemplates/FedRAMP-" + ssp.OverallCategorization +
						"-Security-Test-Case-Procedures-Template.xlsx", FileMode.Open, FileAccess.Read)
					: new FileStream(
						"Exports/Resources/FedRAMP/rev5/FedRAMP-" + ssp.OverallCategorization +
						"-Security-Test-Case-Procedures-Template.xlsx", FileMode.Open, FileAccess.Read);
				IWorkbook workbook = application.Workbooks.Open(stream);

				var isRev4 = version == ExportEnums.FedRAMPVersion.rev4;
				// Selects the sheet that receives the plan fields, including the system name
				// written at B1 for both versions.
				int indexOptions = 0;


				if (isRev4)
				{
					indexOptions = 0;
					// CSP Organization Name in worksheet 0
					workbook.Worksheets[indexOptions].Range["B2"].Text = ssp.CspOrgName ?? string.Empty;
					if (string.IsNullOrEmpty(workbook.Worksheets[indexOptions].Range["B2"].Text))
					{
						AddCommentToCell(workbook.Worksheets[0], "B2",
							$"CSP Organization Name field isn't populated under the Preparation tab for SSP #{ssp.Id} in RenlaRen.");
					}
				}
				else
				{
					//Other Identifier, CSP Organization Name, and Assessing Organization in worksheet 2
					indexOptions = 2;
					workbook.Worksheets[indexOptions].Range["B2"].Text = ssp.OtherIdentifier ?? string.Empty;
					if (string.IsNullOrEmpty(workbook.Worksheets[indexOptions].Range["B2"].Text))
					{
						AddCommentToCell(workbook.Worksheets[indexOptions], "B2",
							$"Other Identifier field isn't populated under the Basic Info tab for SSP #{ssp.Id} in RenlaRen.");
					}

					workbook.Worksheets[indexOptions].Range["B3"].Text = ssp.CspOrgName ?? string.Empty;
					if (string.IsNullOrEmpty(workbook.Worksheets[indexOptions].Range["B3"].Text))
					{
						AddCommentToCell(workbook.Worksheets[indexOptions], "B3",
							$"CSP Organization Name field isn't populated under the Preparation tab for SSP #{ssp.Id} in RenlaRen.");
					}

					workbook.Worksheets[indexOptions].Range["B4"].Text = ssp.PrepOrgName ?? string.Empty;
					if (string.IsNullOrEmpty(workbook.Worksheets[indexOptions].Range["B4"].Text))
					{
						AddCommentToCell(workbook.Worksheets[indexOptions], "B4",
							$"3PAO Organization Name field isn't populated under the Preparation tab for SSP #{ssp.Id} in RenlaRen.");
					}
				}

				workbook.Worksheets[indexOptions].Range["B1"].Text = ssp.SystemName ?? string.Empty;
				if (string.IsNullOrEmpty(workbook.Worksheets[indexOptions].Range["B1"].Text))
				{
					AddCommentToCell(workbook.Worksheets[indexOptions], "B1",
						$"Missing System Name for SSP #{ssp.Id} in RenlaRen.");
				}

				// Only sheets with Index above 1 are mapped. A control family finds its sheet only
				// if the sheet name equals the uppercased family code.
				var worksheetNameToIndexMap = new Dictionary<string, IWorksheet>();
				foreach (IWorksheet sheet in workbook.Worksheets)
				{
					if (sheet.Index > 1) //use the other sheets
					{
						worksheetNameToIndexMap.Add(sheet.Name, sheet);
					}
				}

				var testCaseDictionary = new Dictionary<string, List<FedrampTestCaseViewModel>>();
				foreach (var control in controls)
				{
					if (control == null)
					{
						continue;
					}

					if (control.Control?.ControlId == null)
					{
						continue;
					}

					var hyphenIndex = control.Control.ControlId.IndexOf("-", StringComparison.Ordinal);
					// The family is the text before the first hyphen, uppercased. For example,
					// "ac-2" gives "AC"; an id without a hyphen is used whole.
					var controlFamily = hyphenIndex >= 0 ? control.Control.ControlId[..hyphenIndex] : control.Control.ControlId;
					controlFamily = controlFamily.ToUpper(); //new sheet standardized to uppercase
					if (!worksheetNameToIndexMap.TryGetValue(controlFamily, out var worksheet))
					{
						continue;
					}

					var controlTests = control.Tests;
					foreach (var test in controlTests ??= [])
					{
						if (test.TestResults == null || test.TestResults.Count == 0)
						{
							continue;
						}

						// TestCriteria is split on whitespace, and only the first token is used to
						// find the row; it also becomes the SourceId label in the observations
						// text.
						var controlTestIds = test.TestCriteria?.Split() ?? [];
						if (controlTestIds.Length == 0)
						{
							continue;
						}

						var findResult = findControlOnSpeadsheet(worksheet, controlTestIds[0]);
						if (findResult.Item2 == null)
						{
							continue;
						}

						var row = findResult.Item2.Row;
						// The result with the highest Id counts as recent and the second highest
						// as previous. With one result, PreviousTest is null and PreviousRisk
						// stays the default struct with all fields null.
						var recentTest = test.TestResults.MaxBy(x => x.Id);
						var previousTest = test.TestResults.OrderByDescending(x => x.Id).Skip(1).FirstOrDefault();
						var recentRisk = recentTest == null
							? default
							: new TestCaseRisk
							{
								Consequence = recentTest.Impact, Mitigation = recentTest.RecommendationForMitigation,
								Probability = recentTest.Likelihood, IdentifiedRisk = recentTest.IdentifiedRisk
							};
						var previousRisk = previousTest == null
							? default
							: new TestCaseRisk
							{
								Consequence = previousTest.Impact, Mitigation = previousTest.RecommendationForMitigation,
								Probability = previousTest.Likelihood, IdentifiedRisk = previousTest.IdentifiedRisk
							};

						var controlTest = new FedrampTestCaseViewModel
						{
							isRev4 = isRev4,
							Worksheet = worksheet,
							RowNumber = row,
							RecentRisk = recentRisk,
							PreviousRisk = previousRisk,
							RecentTest = recentTest,
							PreviousTest = previousTest,
							Control = control,
							ImplementationStatus = control.Status,
							SourceId = controlTestIds[0]
						};

						// Tests are grouped by the search text that found them. Several objectives
						// that resolve to the same text through the parent fallbacks are merged
						// into one spreadsheet row.
						if (testCaseDictionary.TryGetValue(findResult.Item1, out var list))
						{
							list.Add(controlTest);
						}
						else
						{
							testCaseDictionary.Add(findResult.Item1, [controlTest]);
						}
					}
				}

				foreach (var key in testCaseDictionary.Keys)
				{
					MapTestCaseProcedures(testCaseDictionary[key]);
				}

				var outputStream = new MemoryStream();
				// Sheet calculations are turned on for every sheet before saving, so template
				// formulas are evaluated for the written values.
				foreach (IWorksheet sheet in workbook.Worksheets)
				{
					sheet.EnableSheetCalculations();
				}

				workbook.SaveAs(outputStream);
				outputStream.Position = 0;




				var result = new FileStreamResult(outputStream, "application/excel")
				{
					FileDownloadName =
						$"FedRAMP_{ssp.OverallCategorization}_-_{ssp.SystemName?.Replace(" ", "_")}_fedramp_{version}_testcaseprocedure_{DateTime.UtcNow:yyyyMMdd}.xlsx"
				};
				outputStream.Position = 0;
				workbook.Close();

				return result;
			}, cancellationToken);
		}

		public async Task<FileStreamResult> ExportFedrampRev5RiskExposure(security_plans ssp, List<issues> poams,
			IFedrampExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default)
		{
			return await Task.Factory.StartNew(() =>
			{
				using var excelEngine = new ExcelEngine();
				var application = excelEngine.Excel;
				application.DefaultVersion = ExcelVersion.Xlsx;

				using var stream = new FileStream(
					"Exports/Resources/FedRAMP/rev5/FedRAMP-Risk-Exposure-Template.xlsx", FileMode.Open, FileAccess.Read);
				IWorkbook workbook = application.Workbooks.Open(stream);
				var worksheetCspVendorDependency = workbook.Worksheets[1];
				var worksheetEmass = workbook.Worksheets[2];

				worksheetCspVendorDependency.Range["A3"].Text = ssp.CspOrgName;
				worksheetCspVendorDependency.Range["B3"].Text = ssp.SystemName;
				worksheetCspVendorDependency.Range["C3"].Text = ssp.OverallCategorization;
				worksheetCspVendorDependency.Range["D3"].Text = DateTime.UtcNow.ToShortDateString();

				worksheetEmass.Range["A3"].Text = ssp.CspOrgName;
				worksheetEmass.Range["B3"].Text = ssp.SystemName;
				worksheetEmass.Range["C3"].Text = ssp.OverallCategorization;
				worksheetEmass.Range["D3"].Text = DateTime.UtcNow.ToShortDateString();

				int emassRowNumber = 5;
				int cspRowNumber = 5;
				foreach (var issue in poams)
				{
					int emassOrder = 0;
					// Sets the last column of the range that is refitted and given normal 12-point
					// text at the end of each row: O for the fixed-during-assessment sheet, P for
					// the other.
					var rowNumberColumn = 'P';
					IWorksheet worksheet;
					if (issue.IsFixedDuringAssessment)
					{
						worksheet = worksheetEmass;
						emassRowNumber++;
						emassOrder = emassRowNumber;
						rowNumberColumn = 'O';
						worksheetEmass.Range[$"I{emassOrder}"].Text = StripHTML(issue.RemediationDescription);
						worksheetEmass.Range[$"I{emassOrder}"].WrapText = true;
						if (string.IsNullOrEmpty(worksheetEmass.Range[$"I{emassOrder}"].Text))
						{
							AddCommentToCell(worksheetEmass, $"I{emassOrder}",
								$"No Remediation Description populated under the POA&M tab for issue #{issue.Id} in RenlaRen.");
						}

						worksheetEmass.Range[$"J{emassOrder}"].Text = StripHTML(issue.VerificationProcedure);
						worksheetEmass.Range[$"J{emassOrder}"].WrapText = true;
						if (string.IsNullOrEmpty(worksheetEmass.Range[$"J{emassOrder}"].Text))
						{
							AddCommentToCell(worksheetEmass, $"J{emassOrder}",
								$"No Verification Statement or Testing Procedure populated under the POA&M tab for issue #{issue.Id} in RenlaRen.");
						}
					}
					else
					{
						worksheet = worksheetCspVendorDependency;
						cspRowNumber++;
						emassOrder = cspRowNumber;
						worksheetCspVendorDependency.Range[$"I{emassOrder}"].Text = issue.VendorDependency;
						if (string.IsNullOrEmpty(worksheetCspVendorDependency.Range[$"I{emassOrder}"].Text))
						{
							AddCommentToCell(worksheetCspVendorDependency, $"I{emassOrder}",
								$"No Vendor Dependency selected under the POA&M tab for issue #{issue.Id} in RenlaRen.");
						}

						worksheetCspVendorDependency.Range[$"J{emassOrder}"].Text = issue.VendorName;
						if (string.IsNullOrEmpty(worksheetCspVendorDependency.Range[$"J{emassOrder}"].Text))
						{
							AddCommentToCell(worksheetCspVendorDependency, $"J{emassOrder}",
								$"No Vendor Name entered under the POA&M tab for issue #{issue.Id} in RenlaRen.");
						}

						worksheetCspVendorDependency.Range[$"K{emassOrder}"].Text = issue.OriginalRiskRating;
						if (string.IsNullOrEmpty(worksheetCspVendorDependency.Range[$"K{emassOrder}"].Text))
						{
							AddCommentToCell(worksheetCspVendorDependency, $"K{emassOrder}",
								$"No Original Risk Rating selected under the POA&M tab for issue #{issue.Id} in RenlaRen.");
						}

						worksheetCspVendorDependency.Range[$"L{emassOrder}"].Text = issue.AdjustedRiskRating;
						if (string.IsNullOrEmpty(worksheetCspVendorDependency.Range[$"L{emassOrder}"].Text))
						{
							AddCommentToCell(worksheetCspVendorDependency, $"L{emassOrder}",
								$"No Adjusted Risk Rating selected under the POA&M tab for issue #{issue.Id} in RenlaRen.");
						}

						worksheetCspVendorDependency.Range[$"M{emassOrder}"].Text = issue.bRiskAdjustment ? "Yes" : "No";

						if (string.IsNullOrEmpty(worksheetCspVendorDependency.Range[$"M{emassOrder}"].Text))
						{
							AddCommentToCell(worksheetCspVendorDependency, $"M{emassOrder}",
								$"No Risk Adjustment under the POA&M tab for issue #{issue.Id} in RenlaRen.");
						}

						worksheetCspVendorDependency.Range[$"N{emassOrder}"].Text = issue.OperationalRequirement;
						if (string.IsNullOrEmpty(worksheetCspVendorDependency.Range[$"N{emassOrder}"].Text))
						{
							AddCommentToCell(worksheetCspVendorDependency, $"N{emassOrder}",
								$"No Operational Requirement selected under the POA&M tab for issue #{issue.Id} in RenlaRen.");
						}

						worksheetCspVendorDependency.Range[$"O{emassOrder}"].Text =
							StripHTML(issue.DeviationRationale);
						worksheetCspVendorDependency.Range[$"O{emassOrder}"].WrapText = true;
						if (string.IsNullOrEmpty(worksheetCspVendorDependency.Range[$"O{emassOrder}"].Text))
						{
							AddCommentToCell(worksheetCspVendorDependency, $"O{emassOrder}",
								$"No information entered in the Deviation Rationale field under the POA&M tab for issue #{issue.Id} in RenlaRen.");
						}

						worksheetCspVendorDependency.Range[$"P{emassOrder}"].Text = StripHTML(issue.POAMComments);
						worksheetCspVendorDependency.Range[$"P{emassOrder}"].WrapText = true;
					}

					// The issue Id is written as a number rather than text, so the cell keeps a
					// numeric type.
					worksheet.Range[$"A{emassOrder}"].Number = issue.Id;
					worksheet.Range[$"B{emassOrder}"].Text = issue.Control?.Control?.ControlId;
					if (string.IsNullOrEmpty(worksheet.Range[$"B{emassOrder}"].Text))
					{
						AddCommentToCell(worksheet, "B" + emassOrder.ToString(),
							$"There is no control associated with issue #{issue.Id} in RenlaRen.");
					}

					worksheet.Range[$"C{emassOrder}"].Text = issue.Title;
					worksheet.Range[$"C{emassOrder}"].WrapText = true;
					worksheet.Range[$"D{emassOrder}"].Text = StripHTML(issue.Description);
					worksheet.Range[$"D{emassOrder}"].WrapText = true;
					if (string.IsNullOrEmpty(worksheet.Range[$"D{emassOrder}"].Text))
					{
						AddCommentToCell(worksheet, $"D{emassOrder}",
							$"There is no description for issue #{issue.Id} in RenlaRen.");
					}

					// Uses the variant that lists every integration's own ID, unlike the POA&M
					// export, which uses the rev5 variant.
					MapWeaknessDetectorAndIdForIssues(worksheet, "E", "F", emassOrder, issue);
					worksheet.Range[$"G{emassOrder}"].Text = StripHTML(issue.AssetIdentifier);
					worksheet.Range[$"G{emassOrder}"].WrapText = true;
					if (string.IsNullOrEmpty(worksheet.Range[$"G{emassOrder}"].Text))
					{
						AddCommentToCell(worksheet, $"G{emassOrder}",
							$"No Asset Identifier(s) populated under the POA&M tab for issue #{issue.Id} in RenlaRen.");
					}

					worksheet.Range[$"H{emassOrder}"].Text = issue.DateFirstDetected?.ToShortDateString();
					if (string.IsNullOrEmpty(worksheet.Range[$"H{emassOrder}"].Text))
					{
						AddCommentToCell(worksheet, $"H{emassOrder}",
							$"No Date First Detected populated under the Basic Info tab for issue #{issue.Id} in RenlaRen.");
					}

					worksheet.Range[$"A{emassOrder}:{rowNumberColumn}{emassOrder}"].AutofitRows();
					worksheet.Range[$"A{emassOrder}:{rowNumberColumn}{emassOrder}"].CellStyle.Font.Size = 12;
					worksheet.Range[$"A{emassOrder}:{rowNumberColumn}{emassOrder}"].CellStyle.Font.Bold = false;
				}

				var outputStream = new MemoryStream();
				// The saved file opens on sheet 1, the vendor dependency sheet.
				workbook.Worksheets[1].Activate();
				workbook.SaveAs(outputStream);
				outputStream.Position = 0;

				var fileName = _fileStorageService.RemoveIllegalCharacters(ssp.SystemName, cancellationToken);
				var result = new FileStreamResult(outputStream, "application/excel")
				{
					FileDownloadName =
						$"FedRAMP_{ssp.OverallCategorization}_-_{fileName}_fedramp_rev5_riskexposure_{DateTime.UtcNow:yyyyMMdd}.xlsx"
				};

				workbook.Close();

				return result;
			}, cancellationToken);
		}

		/// <summary>
		/// Turns a spreadsheet control label into a dotted id. "-0" is removed, "(" becomes ".",
		/// ")" is dropped, and each space-separated part after the first is appended only if it
		/// parses as an integer. For example, "AC-02 (01)" gives "AC-2.1", and "AC-2 (a)" gives
		/// "AC-2" because "a" is silently skipped. Null or empty input gives "".
		/// </summary>
		private static String FormatFedrampControl(string? controlName, bool isRev5 = false)
		{
			string[] ctrlnameparts;
			try
			{
				if (string.IsNullOrEmpty(controlName)) {
					return "";
				}

				ctrlnameparts = controlName
					.Replace("-0", "-")
					.Replace("(", ".")
					.Replace(")", "")
					.Split(" ");
			}
			catch
			{
				return "";
			}

			var ctrlname = ctrlnameparts[0];

			foreach (var ctrlpart in ctrlnameparts.Skip(1))
			{
				try
				{
					var ctrlpartnum = int.Parse(ctrlpart.Replace(".", ""));
					ctrlname += "." + ctrlpartnum;
				}
				catch
				{
				}
			}

			if (isRev5)
			{
				// With rev5 rules, a dot followed by a single letter is removed. For example,
				// "AC-2.a" (from "AC-2(a)") becomes "AC-2".
				return Regex.Replace(ctrlname, @"\.([a-zA-Z])", "", RegexOptions.NonBacktracking);
			}
			return ctrlname;
		}

		/// <summary>
		/// Returns every file stored on the plan under the "securityplans" module.
		/// </summary>
		private async Task<IEnumerable<files>> GetDeviationFiles(int sspId)
		{
			var fileList = await _fileStorageService.GetFiles(sspId, "securityplans");
			return fileList.ToList();
		}

		/// <summary>
		/// The value passed in is used as a tag id; the method returns the mappings for that tag as
		/// a list.
		/// </summary>
		private async Task<IEnumerable<TagsMapping>> GetSSPMappings(int deviationId, CancellationToken cancellationToken)
		{
			var tagMappings = await _tagMappingService.FindByTagId(deviationId, cancellationToken);

			return tagMappings.ToList();
		}

		/// <summary>
		/// Maps one issue onto a POA&amp;M row. It returns column/value pairs for A to D, G, H, J
		/// to L, N, P, S to W and Z to AE, and writes E, F, M, O, Q, R, X and Y directly. The two
		/// sets never share a column, so the caller applying the pairs afterwards does not
		/// overwrite the direct writes.
		/// </summary>
		private List<CellColumnAndValue> MapPoam(issues issue, IWorksheet worksheet, int rowNumber, string CspOrgName,
			Dictionary<int, List<links>> groupedLinks, Dictionary<int, List<files>> groupedFiles,
			Dictionary<int, List<Milestones>> groupedMilestones, Dictionary<int, List<Properties>> groupedProperties)
		{
			var pois =
				new List<CellColumnAndValue>(); // Poi = Plans of Actions and Milestones, naming here due to colliding terminology

			// The Id is padded to five digits. For example, 42 gives "V-00042", unless
			// OtherIdentifier already starts with "V-" in any case, in which case it is used
			// uppercased.
			var issueId = issue.Id.ToString().PadLeft(5, '0');
			var issueGUIDtemp = issue.OtherIdentifier != null && issue.OtherIdentifier.ToUpper().StartsWith("V-")
				? issue.OtherIdentifier.ToUpper()
				: "V-" + issueId;

			pois.Add(CreateExcelMapping("A", issueGUIDtemp));
			// Column B always receives RA-5, with a note asking for manual correction.
			pois.Add(CreateExcelMapping("B", "RA-5",
				"Control has been defaulted to RA-5. Please update this manually, if applicable.", true));
			pois.Add(CreateExcelMapping("C", issue.Title));
			pois.Add(CreateExcelMapping("D", StripHTML(issue.Description),
				$"There is no description for issue #{issue.Id} in RenlaRen.",
				string.IsNullOrEmpty(issue.Description)));
			MapWeaknessDetectorAndIdForRev5Issues(worksheet, "E", "F", rowNumber, issue);
			pois.Add(CreateExcelMapping("G", StripHTML(issue.AssetIdentifier),
				$"No asset identifier populated under the POA&M tab for issue #{issue.Id} in RenlaRen.",
				string.IsNullOrEmpty(issue.AssetIdentifier)));
			// Skip I because it is currently not configured and it is optional
			pois.Add(CreateExcelMapping("J", StripHTML(issue.RemediationDescription),
				$"Missing Recommended Actions data under POA&M tab for issue #{issue.Id} in RenlaRen.",
				string.IsNullOrEmpty(issue.RemediationDescription)));
			pois.Add(CreateExcelMapping("K", issue.DateFirstDetected?.ToShortDateString() ?? string.Empty,
				$"Missing Date First Detected for issue #{issue.Id} in RenlaRen.",
				!issue.DateFirstDetected.HasValue));
			pois.Add(CreateExcelMapping("L", issue.DueDate.ToShortDateString()));

			// Getting POC property for column: H
			var properties = groupedProperties.TryGetValue(issue.Id, out var issueProperties)
				? issueProperties
				: new List<Properties>();

			// When POC properties exist, the one with the highest Id fills the owner column, with
			// a note giving the source. Otherwise the issue owner's full name is used.
			if (properties.Any())
			{
				var maxProp = properties.MaxBy(x => x.Id);
				pois.Add(CreateExcelMapping("H", maxProp.Value,
					$"Populated using POC property from the property sub-module on issue #{issue.Id} in RenlaRen.",
					true));
			}
			else
			{
				pois.Add(CreateExcelMapping("H", issue.IssueOwner?.FullName,
					$"No owner populated under the POA&M tab for issue #{issue.Id} in RenlaRen.",
					string.IsNullOrEmpty(issue.IssueOwner?.FullName)));
			}

			var milestones = groupedMilestones.TryGetValue(issue.Id, out var issueMilestones)
				? issueMilestones
				: new List<Milestones>();
			if (milestones.Any())
			{
				string milestoneString = "";
				foreach (Milestones milestone in milestones)
				{
					// The first milestone in the list starts the string and each later one goes on
					// a new line as "date: title", in the order the query returned them.
					if (milestones[0] == milestone)
					{
						milestoneString = milestoneString + milestone.MilestoneDate.ToShortDateString() + ": " +
						                  milestone.Title;
					}
					else
					{
						milestoneString = milestoneString + "\n" + milestone.MilestoneDate.ToShortDateString() + ": " +
						                  milestone.Title;
					}
				}

				worksheet.Range["M" + rowNumber].Text = milestoneString;
			}
			else
			{
				// Without milestones, the cell gets the day before the due date in MM/dd/yyyy form
				// plus a fixed patching sentence, and a note explaining the default.
				worksheet.Range["M" + rowNumber].Text =
					$"{issue.DueDate.AddDays(-1):MM/dd/yyyy}: System will be updated as part of the monthly patching cycle.";
				AddCommentToCell(worksheet, "M" + rowNumber,
					$"Defaulted to one day before the due date because there are no milestones associated with issue #{issue.Id} in RenlaRen.");
			}

			pois.Add(CreateExcelMapping("N", StripHTML(issue.Changes),
				$"Milestone Changes isn't populated under the POA&M Tab for issue #{issue.Id} in RenlaRen.",
				string.IsNullOrEmpty(issue.Changes)));

			// Only "Closed" uses the completion date. Every other status, including "Cancelled" on
			// the closed sheet, uses the last-updated date.
			if (issue.Status == "Closed")
			{
				if (issue.DateCompleted.HasValue)
				{
					worksheet.Range["O" + rowNumber].Text = issue.DateCompleted?.ToShortDateString();
				}
				else
				{
					worksheet.Range["O" + rowNumber].Text = "";
					AddCommentToCell(worksheet, "O" + rowNumber,
						$"Date completed is missing from issue #{issue.Id} in RenlaRen.");
				}
			}
			else
			{
				if (issue.DateLastUpdated.HasValue)
				{
					worksheet.Range["O" + rowNumber].Text = issue.DateLastUpdated?.ToShortDateString();
				}
				else
				{
					worksheet.Range["O" + rowNumber].Text = "";
					AddCommentToCell(worksheet, "O" + rowNumber,
						$"Date last updated is missing from issue #{issue.Id} in RenlaRen.");
				}
			}

			// An empty vendor dependency counts as "No", which puts "N/A" in Q and R. Any other
			// value needs VendorLastUpdate, written as a real date value, or Q gets a note.
			var vendorDependency = !string.IsNullOrEmpty(issue.VendorDependency) ? issue.VendorDependency : "No";
			pois.Add(CreateExcelMapping("P", vendorDependency));
			if (vendorDependency == "No")
			{
				worksheet.Range["Q" + rowNumber].Text = "N/A";
				worksheet.Range["R" + rowNumber].Text = "N/A";
			}
			else if (issue.VendorLastUpdate.HasValue)
			{
				worksheet.Range["Q" + rowNumber].DateTime = (DateTime)issue.VendorLastUpdate;
			}
			else
			{
				worksheet.Range["Q" + rowNumber].Text = "";
				AddCommentToCell(worksheet, "Q" + rowNumber,
					$"Vendor Last Update field on POA&M tab isn't populated for issue #{issue.Id} in RenlaRen.");
			}

			// The vendor name fills R only when there is a dependency. When the dependency is
			// "No", R already holds "N/A", so no note is added.
			if (!string.IsNullOrEmpty(issue.VendorName) && vendorDependency != "No")
			{
				worksheet.Range["R" + rowNumber].Text = issue.VendorName;
			}

			else if (string.IsNullOrEmpty(issue.VendorName) &&
			         string.IsNullOrEmpty(worksheet.Range["R" + rowNumber].Text))
			{
				AddCommentToCell(worksheet, "R" + rowNumber,
					$"Vendor worksheet field on POA&M tab isn't populated for issue #{issue.Id} in RenlaRen.");
			}

			pois.Add(CreateExcelMapping("S", issue.OriginalRiskRating,
				$"No Original Risk Rating selected under the POA&M tab for issue #{issue.Id} in RenlaRen.",
				string.IsNullOrEmpty(issue.OriginalRiskRating)));
			pois.Add(CreateExcelMapping("U", issue.RiskAdjustment ?? "No"));
			// T shows the adjusted rating only when bRiskAdjustment is set and a rating exists.
			// The note flag looks at the rating alone, so a missing rating adds a note even beside
			// "N/A".
			pois.Add(CreateExcelMapping("T",
				!issue.bRiskAdjustment || string.IsNullOrEmpty(issue.AdjustedRiskRating)
					? "N/A"
					: issue.AdjustedRiskRating,
				$"No Adjusted Risk Rating selected under the POA&M tab for issue #{issue.Id} in RenlaRen.",
				string.IsNullOrEmpty(issue.AdjustedRiskRating)));
			pois.Add(CreateExcelMapping("V", string.IsNullOrEmpty(issue.FalsePositive) ? "No" : issue.FalsePositive));
			pois.Add(CreateExcelMapping("W", issue.OperationalRequirement,
				$"Operational Requirement field on POA&M tab isn't populated for issue #{issue.Id} in RenlaRen.",
				string.IsNullOrEmpty(issue.OperationalRequirement)));
			// X is "N/A" only when risk adjustment, false positive (empty counting as "No") and
			// operational requirement are all exactly "No". Otherwise it takes the deviation
			// rationale, and a note is added if the cell is still empty.
			if ((issue.RiskAdjustment ?? "No") == "No" &&
			    (string.IsNullOrEmpty(issue.FalsePositive) ? "No" : issue.FalsePositive) == "No" &&
			    issue.OperationalRequirement == "No")
			{
				worksheet.Range["X" + rowNumber].Text = "N/A";
			}
			else if (!string.IsNullOrEmpty(issue.DeviationRationale))
			{
				worksheet.Range["X" + rowNumber].Text = StripHTML(issue.DeviationRationale);
			}

			if (string.IsNullOrEmpty(worksheet.Range["X" + rowNumber].Value))
			{
				AddCommentToCell(worksheet, "X" + rowNumber,
					$"Deviation Rationale field on POA&M tab isn't populated for issue #{issue.Id} in RenlaRen.");
			}

			// Y starts as "N/A". Links replace it with a "Links:" block, each line "Title: URL;".
			// File names are then appended under a "Files:" heading.
			worksheet.Range["Y" + rowNumber].Text = "N/A";
			var links = groupedLinks.TryGetValue(issue.Id, out var issueUrls) ? issueUrls : new List<links>();
			if (links.Any())
			{
				var stringUrls = links.Aggregate("", (current, lin) => current + "\t" + lin.Title + ": " + lin.URL + ";\n");
				worksheet.Range["Y" + rowNumber].Text = "Links:\n" + stringUrls;
			}

			var filesList = groupedFiles.TryGetValue(issue.Id, out var issueFiles) ? issueFiles : new List<files>();
			if (filesList.Any())
			{
				var stringFiles =
					filesList.Aggregate("", (current, fil) => current + "\t" + fil.TrustedDisplayName + ";\n");
				worksheet.Range["Y" + rowNumber].Text += !string.IsNullOrEmpty(stringFiles) ? "\nFiles:\n" + stringFiles : "";
			}

			pois.Add(CreateExcelMapping("Z",
				!string.IsNullOrEmpty(issue.POAMComments) ? StripHTML(issue.POAMComments) : "None"));
			pois.Add(CreateExcelMapping("AA", issue.AutoApproved));
			// A KEV value of exactly "Yes" is kept and puts the due date in AC. Any other value
			// gives "No" and "N/A".
			pois.Add(CreateExcelMapping("AB", issue.KEVList == "Yes" ? issue.KEVList : "No"));
			pois.Add(CreateExcelMapping("AC", issue.KEVList == "Yes" ? issue.DueDate.ToShortDateString() : "N/A"));
			// Only the first CVE id found in the CVE text is exported, with "N/A" when there is
			// none.
			var cveString = String2Cve(issue.CVE);
			pois.Add(CreateExcelMapping("AD", string.IsNullOrEmpty(cveString) ? "N/A" : cveString));
			pois.Add(CreateExcelMapping("AE", CspOrgName));

			return pois;
		}

		/// <summary>
		/// Collapses statuses for the rev4 column I: "Fully Implemented" becomes "Implemented",
		/// five statuses become "Not Applicable", and anything else passes through unchanged.
		/// </summary>
		private static string MapImplementationStatus(string input)
		{
			switch (input)
			{
				case "Fully Implemented":
					return "Implemented";
				case "Not Implemented":
				case "In Remediation":
				case "Inherited":
				case "Planned":
				case "Archived":
					return "Not Applicable";
				default:
					return input;
			}
		}

		/// <summary>
		/// Folds one test result into the result accumulated so far for a row. With nothing
		/// accumulated: rev4 "N/A" on a not-applicable control gives "Satisfied", rev5 "N/A" gives
		/// "Not Applicable", "Pass" gives "Satisfied", and anything else gives "Other Than
		/// Satisfied". Once "Other Than Satisfied" is reached it never changes, and any later
		/// result other than "Pass" or "N/A" produces it. Combinations not handled return null.
		/// </summary>
		private static string? DetermineAssessmentResult(string? assessmentResult, string? currentResult,
			string? implementationStatus, bool isRev4)
		{
			if (string.IsNullOrEmpty(currentResult))
			{
				if (isRev4 && implementationStatus == "Not Applicable" && assessmentResult == "N/A")
				{
					return "Satisfied";
				}

				if (!isRev4 && assessmentResult == "N/A")
				{
					return "Not Applicable";
				}

				return assessmentResult == "Pass" ? "Satisfied" : "Other Than Satisfied";
			}

			if (currentResult == "Other Than Satisfied")
			{
				return currentResult;
			}

			if (isRev4 && currentResult == "Satisfied" && implementationStatus == "Not Applicable" &&
			    assessmentResult == "N/A")
			{
				return "Satisfied";
			}

			if (assessmentResult is not ("Pass" or "N/A"))
			{
				return "Other Than Satisfied";
			}

			if (!isRev4 && assessmentResult == "N/A" &&
			    currentResult == "N/A")
			{
				return assessmentResult;
			}

			if (!isRev4 && assessmentResult != "N/A" &&
			    currentResult == "Not Applicable")
			{
				return assessmentResult == "Pass" ? "Satisfied" : "Other Than Satisfied";
			}

			return null;
		}

		/// <summary>
		/// Keeps the more severe of two Low/Moderate/High values. For example, current "Moderate"
		/// and new "Low" keep "Moderate". An empty current value takes the new one, and any other
		/// word throws KeyNotFoundException from the lookup.
		/// </summary>
		private static string DetermineDropdownSeverity(string newValue, string currentValue)
		{
#pragma warning disable IDE0305 // Simplify collection initialization
			var hierarchy = new Dictionary<string, int>
			{
				{ "Low", 1 },
				{ "Moderate", 2 },
				{ "High", 3 }
			};
#pragma warning restore IDE0305 // Simplify collection initialization

			if (string.IsNullOrEmpty(currentValue))
			{
				return newValue;
			}

			var currentHierarchy = hierarchy[currentValue];
			var newHierarchy = hierarchy[newValue];
			return currentHierarchy > newHierarchy ? currentValue : newValue;
		}

		/// <summary>
		/// Appends on a new line, so repeated test cases on one row build a multi-line cell.
		/// </summary>
		private static string ConcatenateFields(string? currentValue, string newValue)
		{
			return string.IsNullOrEmpty(currentValue) ? newValue : currentValue + '\n' + newValue;
		}

		/// <summary>
		/// Writes one test's risk figures onto its row, appending to what earlier tests on the row
		/// left. Likelihood (L) and impact (M) are written only for "Other Than Satisfied", keeping
		/// the more severe value. Identified risk goes to K (and O for rev4), mitigation to P for
		/// rev4 or O for rev5, and the previous impact to U for rev4; missing values get notes only
		/// when the result is "Other Than Satisfied".
		/// </summary>
		private void MapRisksToTestCaseWorkbook(FedrampTestCaseViewModel testCase, string? assessmentResult)
		{
			var isOts = assessmentResult == "Other Than Satisfied";
			if (isOts)
			{
				if (!string.IsNullOrEmpty(testCase.RecentRisk.Probability))
				{
					// A value containing a space keeps only its second space-separated word. For
					// example, "1 Low" gives "Low", which must then be one of the three severity
					// words.
					var probability = testCase.RecentRisk.Probability.Contains(' ')
						? testCase.RecentRisk.Probability.Split(" ")[1]
						: testCase.RecentRisk.Probability;
					testCase.Worksheet.Range["L" + testCase.RowNumber].Text =
						DetermineDropdownSeverity(probability, testCase.Worksheet.Range["L" + testCase.RowNumber].Text);
				}
				else
				{
					AddCommentToCell(testCase.Worksheet, "L" + testCase.RowNumber,
						$"There was no likelihood selected when completing assessment #{testCase.RecentTest.ParentAssessmentId} in RenlaRen.");
				}

				if (!string.IsNullOrEmpty(testCase.RecentRisk.Consequence))
				{
					var impact = testCase.RecentRisk.Consequence.Contains(' ')
						? testCase.RecentRisk.Consequence.Split(" ")[1]
						: testCase.RecentRisk.Consequence;
					testCase.Worksheet.Range["M" + testCase.RowNumber].Text =
						DetermineDropdownSeverity(impact, testCase.Worksheet.Range["M" + testCase.RowNumber].Text);
				}
				else
				{
					AddCommentToCell(testCase.Worksheet, "M" + testCase.RowNumber,
						$"There was no impact selected when completing assessment #{testCase.RecentTest.ParentAssessmentId} in RenlaRen.");
				}
			}

			if (!string.IsNullOrEmpty(testCase.RecentRisk.IdentifiedRisk))
			{
				testCase.Worksheet.Range["K" + testCase.RowNumber].Text = ConcatenateFields(
					testCase.Worksheet.Range["K" + testCase.RowNumber].Text, testCase.RecentRisk.IdentifiedRisk);
				if (testCase.isRev4)
				{
					testCase.Worksheet.Range["O" + testCase.RowNumber].Text = ConcatenateFields(
						testCase.Worksheet.Range["O" + testCase.RowNumber].Text, testCase.RecentRisk.IdentifiedRisk);
				}
			}
			else if (isOts)
			{
				AddCommentToCell(testCase.Worksheet, "K" + testCase.RowNumber,
					$"There was no identified risk entered when completing assessment #{testCase.RecentTest.ParentAssessmentId} in RenlaRen.");
				if (testCase.isRev4)
				{
					AddCommentToCell(testCase.Worksheet, "O" + testCase.RowNumber,
						$"There was no identified risk entered when completing assessment #{testCase.RecentTest.ParentAssessmentId} in RenlaRen.");
				}
			}

			if (!string.IsNullOrEmpty(testCase.RecentRisk.Mitigation))
			{
				if (testCase.isRev4)
				{
					testCase.Worksheet.Range["P" + testCase.RowNumber].Text = ConcatenateFields(
						testCase.Worksheet.Range["P" + testCase.RowNumber].Text, testCase.RecentRisk.Mitigation);
				}
				else
				{
					testCase.Worksheet.Range["O" + testCase.RowNumber].Text = ConcatenateFields(
						testCase.Worksheet.Range["O" + testCase.RowNumber].Text, testCase.RecentRisk.Mitigation);
				}
			}
			else if (isOts)
			{
				if (testCase.isRev4)
				{
					AddCommentToCell(testCase.Worksheet, "P" + testCase.RowNumber,
						$"There was no mitigation entered when completing assessment #{testCase.RecentTest.ParentAssessmentId} in RenlaRen.");
				}
				else
				{
					AddCommentToCell(testCase.Worksheet, "O" + testCase.RowNumber,
						$"There was no mitigation entered when completing assessment #{testCase.RecentTest.ParentAssessmentId} in RenlaRen.");
				}
			}

			if (testCase.PreviousRisk.Consequence != null && testCase.isRev4)
			{
				testCase.Worksheet.Range["U" + testCase.RowNumber].Text = testCase.PreviousRisk.Consequence.Contains(' ')
					? testCase.PreviousRisk.Consequence.Split(" ")[1]
					: testCase.PreviousRisk.Consequence;
			}
			else if (isOts && testCase.isRev4)
			{
				AddCommentToCell(testCase.Worksheet, "U" + testCase.RowNumber,
					$"There is no prior risk associated with assessment #{testCase.RecentTest.ParentAssessmentId} in RenlaRen.");
			}
		}

		/// <summary>
		/// Writes one spreadsheet row from all test cases grouped under it. One mappings object
		/// accumulates the assessment result, prior result and observation text across the group;
		/// the final values are written to the row of the first test case. testCases is never
		/// empty, because each group is created with one entry.
		/// </summary>
		private void MapTestCaseProcedures(List<FedrampTestCaseViewModel> testCases)
		{
			var mappings = new FedrampTestCaseMappingsViewModel();
			foreach (var testCase in testCases)
			{
				string? assessmentResult = null;
				if (testCase.RecentTest != null)
				{
					mappings.AssessmentResult = DetermineAssessmentResult(testCase.RecentTest.Result,
						mappings.AssessmentResult, testCase.Control.Status, testCase.isRev4);
					// Each text is prefixed with the test's SourceId and ends with a newline, so
					// several tests on one row stay distinguishable.
					var observationsText = string.IsNullOrEmpty(testCase.RecentTest.Observations)
						? ""
						: testCase.SourceId + " Observations: " + testCase.RecentTest.Observations + '\n';
					var evidenceText = string.IsNullOrEmpty(testCase.RecentTest.Evidence)
						? ""
						: testCase.SourceId + " Evidence: " + testCase.RecentTest.Evidence + '\n';
					var gapsText = string.IsNullOrEmpty(testCase.RecentTest.Gaps)
						? ""
						: testCase.SourceId + " Gaps: " + testCase.RecentTest.Gaps + '\n';
					if (testCase.isRev4)
					{
						mappings.Observations += observationsText + evidenceText + gapsText;
					}
					else
					{
						// For rev5, evidence is replaced rather than appended, so the written
						// evidence comes from the last test in the group that has a recent test.
						mappings.Evidence = string.IsNullOrEmpty(testCase.RecentTest.Evidence)
							? ""
							: testCase.SourceId + " Evidence: " + testCase.RecentTest.Evidence + '\n';
						mappings.Observations += observationsText + gapsText;
					}

					assessmentResult = mappings.AssessmentResult;
				}

				MapRisksToTestCaseWorkbook(testCase, assessmentResult);
				if (testCase.PreviousTest != null)
				{
					mappings.PriorAssessmentResult = DetermineAssessmentResult(testCase.PreviousTest.Result,
						mappings.PriorAssessmentResult, testCase.Control.Status, testCase.isRev4);
				}
			}

			var firstTestCase = testCases.First();
			var worksheet = firstTestCase.Worksheet;
			var row = firstTestCase.RowNumber;
			var controlName = firstTestCase.Control.Control.ControlId;
			List<string> columns;
			if (firstTestCase.isRev4)
			{
				columns = new List<string>(new[] { "K", "L", "M", "O", "P", "U" });
			}
			else
			{
				columns = new List<string>(new[] { "K", "L", "M", "O" });
			}

			// Notes about missing risk columns are added only when the combined result is neither
			// "Satisfied" nor "Not Applicable"; a null result counts as missing.
			var missingRiskColumns = mappings.AssessmentResult is not ("Satisfied" or "Not Applicable");
			foreach (var column in columns)
			{
				if (string.IsNullOrEmpty(worksheet.Range[$"{column}{row}"].Text) && missingRiskColumns)
				{
					AddCommentToCell(worksheet, column + row,
						"There is no risk associated with this control objective in RenlaRen.");
				}
			}

			if (
				string.IsNullOrEmpty(worksheet.Range["L" + row].Text) &&
				string.IsNullOrEmpty(worksheet.Range["M" + row].Text) &&
				missingRiskColumns
			)
			{
				AddCommentToCell(worksheet, "N" + row,
					$"Likelihood level and/or Impact Level wasn't selected when assessment #{firstTestCase.RecentTest.ParentAssessmentId} was created in RenlaRen.");
			}

			// The Gaps column (Q for rev4, P for rev5) is "Yes" when the observations contain the
			// word "Gaps", which the gaps label adds. Observation text containing that word also
			// counts.
			worksheet.Range["H" + row].Text = mappings.Observations;
			if (string.IsNullOrEmpty(mappings.Observations))
			{
				if (firstTestCase.isRev4)
				{
					worksheet.Range["Q" + row].Text = "No";
				}
				else
				{
					worksheet.Range["P" + row].Text = "No";
				}
			}
			else
			{
				if (firstTestCase.isRev4)
				{
					worksheet.Range["Q" + row].Text = mappings.Observations.Contains("Gaps") ? "Yes" : "No";
				}
				else
				{
					worksheet.Range["P" + row].Text = mappings.Observations.Contains("Gaps") ? "Yes" : "No";
				}
			}

			worksheet.Range["I" + row].Text = firstTestCase.isRev4
				? MapImplementationStatus(firstTestCase.ImplementationStatus)
				: mappings.Evidence;
			// The first test case must have a recent test here. For rev4, an empty CreatedById
			// falls back to the creator of the parent assessment, loaded with its user; otherwise
			// the test's own CreatedBy must be loaded.
			if (string.IsNullOrEmpty(firstTestCase.RecentTest.CreatedById) && firstTestCase.isRev4)
			{
				var assesment = _dataRepository.Read<assessments>()
					.Include(x => x.CreatedBy)
					.FirstOrDefault(x => x.Id == firstTestCase.RecentTest.ParentAssessmentId);

				if (assesment?.CreatedBy != null)
				{
					worksheet.Range["R" + row].Text =
						assesment.CreatedBy.FirstName + ' ' + assesment.CreatedBy.LastName;
				}
				else
				{
					AddCommentToCell(worksheet, $"R{row}",
						"Missing Created by for Control Test# " + firstTestCase.RecentTest.Id);
				}
			}
			else if (firstTestCase.isRev4)
			{
				worksheet.Range["R" + row].Text = firstTestCase.RecentTest.CreatedBy.FirstName + ' ' +
				                                  firstTestCase.RecentTest.CreatedBy.LastName;
			}

			// A null combined result leaves J as the template had it, and a note is added below if
			// J is then empty.
			if (mappings.AssessmentResult != null)
			{
				worksheet.Range["J" + row].Text = mappings.AssessmentResult;
			}

			if (string.IsNullOrEmpty(worksheet.Range["J" + row].Text))
			{
				AddCommentToCell(worksheet, "J" + row,
					"No assessment(s) created for control " + controlName + " in RenlaRen.");
			}

			if (mappings.PriorAssessmentResult != null && firstTestCase.isRev4)
			{
				worksheet.Range["T" + row].Text = mappings.PriorAssessmentResult;
			}

			if (string.IsNullOrEmpty(worksheet.Range["T" + row].Text) && firstTestCase.isRev4)
			{
				AddCommentToCell(worksheet, "T" + row,
					"There is no prior assessment result for control " + controlName + " in RenlaRen.");
			}
		}

		/// <summary>
		/// Rewrites a dotted id into parenthesized form. The first "." becomes "(" and the second
		/// becomes ")", with a dot added after ")" when text follows. For example, "ac-2.1.a"
		/// becomes "ac-2(1).a".
		/// </summary>
		private static string ReformatToFedrampControl(string fedrampId)
		{
			var result = fedrampId.ReplaceFirst(".", "(").ReplaceFirst(".", ")");
			if (result.Length > result.IndexOf(")", StringComparison.Ordinal) + 1)
			{
				result = result.Replace(")", ").");
			}
			else if (!result.Contains(')'))
			{
				// Add another close parenthesis if it isn't found
				result += ")";
			}

			return result;
		}

		private static IRange? FindFirst(IWorksheet worksheet, string fedrampId)
		{
			return worksheet.FindFirst(fedrampId, ExcelFindType.Text);
		}

		/// <summary>
		/// Finds a control's row using up to four searches, stopping at the first hit: the id with
		/// "_smt" and "_obj" removed, its parenthesized form, the parent id with the last dotted
		/// segment dropped, and that parent in parenthesized form. It returns the last text tried
		/// with the found cell, or null when all four miss.
		/// </summary>
		private (string, IRange?) findControlOnSpeadsheet(IWorksheet worksheet, string renlarenControl)
		{
			var strippedControlId = renlarenControl.Replace("_smt", "").Replace("_obj", "");
			var fieldSearchText = strippedControlId;

			// Search for the stripped ID as is (ac.2)
			var lastDotIndex = strippedControlId.LastIndexOf('.');
			var foundField = FindFirst(worksheet, fieldSearchText);

			// Convert the ID to the parenthesized FedRAMP notation
			if (foundField == null)
			{
				fieldSearchText = ReformatToFedrampControl(strippedControlId);
				foundField = FindFirst(worksheet, fieldSearchText);
			}

			// Check for the parent ID (ac.2 for ac.2.1) in dotted notation
			if (foundField == null)
			{
				// Without a dot, lastDotIndex is -1 and Substring throws; the empty catch skips
				// both parent searches in that case.
				try
				{
					fieldSearchText = strippedControlId.Substring(0, lastDotIndex);
					foundField = FindFirst(worksheet, fieldSearchText);
				}
				catch
				{
				}
			}

			// Check for the parent ID in the parenthesized FedRAMP notation
			if (foundField == null)
			{
				try
				{
					fieldSearchText = strippedControlId.Substring(0, lastDotIndex);
					fieldSearchText = ReformatToFedrampControl(fieldSearchText);
					foundField = FindFirst(worksheet, fieldSearchText);
				}
				catch
				{
				}
			}

			return (fieldSearchText, foundField);
		}


		/// <summary>
		/// This is used when mapping issues that need a column parameter named for the Vulnerability Weakness Detector and one named for the Vulnerability Weakness ID
		/// </summary>
		/// <param name="worksheet">Worksheet that is needed to change the value of a cell</param>
		/// <param name="column1">Value used to map "Vulnerability Weakness Detector"</param>
		/// <param name="column2">Value used to map "Vulnerability Weakness ID"</param>
		/// <param name="rowNumber">Number of the row the value is going into</param>
		/// <param name="issue">Issue with the values wanting mapped</param>
		private void MapWeaknessDetectorAndIdForRev5Issues(IWorksheet worksheet, string column1, string column2, int rowNumber, issues issue)
		{
			// Column E is cleared first, but F is only appended to. With a source report, E gets
			// the report and F the first CVE id, or else PluginId. Without one, each filled
			// integration ID adds its source label to E and PluginId (or the raw CVE when PluginId
			// is empty) to F, followed by any manual detection entries. Both cells get notes when
			// F ends up empty.
			worksheet.Range[$"{column1}{rowNumber}"].Text = "";
			if (!string.IsNullOrEmpty(issue.SourceReport))
			{
				worksheet.Range[$"{column1}{rowNumber}"].Text += issue.SourceReport + "\n";

				var cveString = String2Cve(issue.CVE);
				if (!string.IsNullOrEmpty(cveString))
				{
					worksheet.Range[$"{column2}{rowNumber}"].Text += cveString + "\n";
				}
				else
				{
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.PluginId + "\n";
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(issue.JiraId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Jira;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.ServiceNowId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "ServiceNow; \n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.BurpId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Burp;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.PrismaId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Prisma;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.QualysId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Qualys;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.DefenderId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Microsoft Defender 365 Recommendation;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.DefenderAlertId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Microsoft Defender 365 Alert;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.DefenderCloudId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Microsoft Defender for Cloud Alert;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.SalesforceId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Salesforce;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.TenableId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Tenable;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.TenableNessusId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Tenable Nessus;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.WizId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Wiz;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.WizCicdScanId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Wiz CICD Scan Id;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.WizCicdScanVuln))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Wiz Vulnerability Identifier;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.SonarQubeIssueId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "SonarQube Issue;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.SonarQubeProjectId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "SonarQube Project;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.PluginId)
						? issue.PluginId + ";\n"
						: issue.CVE + ";\n";
				}

				worksheet.Range[$"{column1}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.ManualDetectionSource)
					? "Manual detection: " + issue.ManualDetectionSource + ";\n"
					: "";
				worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.ManualDetectionId)
					? "Manual detection ID: " + issue.ManualDetectionId + ";\n"
					: "";
			}

			if (string.IsNullOrEmpty(worksheet.Range[$"{column2}{rowNumber}"].Text))
			{
				AddCommentToCell(worksheet, $"{column1}{rowNumber}",
					$"No IDs were populated under the Integrations tab for issue #{issue.Id} in RenlaRen.");
				AddCommentToCell(worksheet, $"{column2}{rowNumber}",
					$"No IDs were populated under the Integrations tab for issue #{issue.Id} in RenlaRen.");
			}
		}

		/// <summary>
		/// This is used when mapping issues that need a column parameter named for the Vulnerability Weakness Detector and one named for the Vulnerability Weakness ID
		/// </summary>
		/// <param name="worksheet">Worksheet that is needed to change the value of a cell</param>
		/// <param name="column1">Value used to map "Vulnerability Weakness Detector"</param>
		/// <param name="column2">Value used to map "Vulnerability Weakness ID"</param>
		/// <param name="rowNumber">Number of the row the value is going into</param>
		/// <param name="issue">Issue with the values wanting mapped</param>
		private void MapWeaknessDetectorAndIdForIssues(IWorksheet worksheet, string column1, string column2, int rowNumber, issues issue)
		{
			// Same layout as the rev5 variant, except that without a source report each filled
			// integration field writes its own ID to F. CVE and PluginId become separate labelled
			// entries instead of standing in for the other IDs.
			worksheet.Range[$"{column1}{rowNumber}"].Text = "";
			if (!string.IsNullOrEmpty(issue.SourceReport))
			{
				worksheet.Range[$"{column1}{rowNumber}"].Text += issue.SourceReport + "\n";

				var cveString = String2Cve(issue.CVE);
				if (!string.IsNullOrEmpty(cveString))
				{
					worksheet.Range[$"{column2}{rowNumber}"].Text += cveString + "\n";
				}
				else
				{
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.PluginId + "\n";
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(issue.SourceReport))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Source Report;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.SourceReport + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.JiraId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Jira;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.JiraId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.ServiceNowId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "ServiceNow; \n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.ServiceNowId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.CVE))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "CVE;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.CVE + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.BurpId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Burp;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.BurpId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.PrismaId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Prisma;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.PrismaId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.QualysId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Qualys;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.QualysId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.DefenderId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Microsoft Defender 365 Recommendation;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.DefenderId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.DefenderAlertId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Microsoft Defender 365 Alert;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.DefenderAlertId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.DefenderCloudId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Microsoft Defender for Cloud Alert;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.DefenderCloudId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.SalesforceId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Salesforce;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.SalesforceId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.TenableId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Tenable;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.TenableId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.TenableNessusId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Tenable Nessus;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.TenableNessusId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.PluginId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Plugin;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.PluginId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.WizId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Wiz;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.WizId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.WizCicdScanId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Wiz CICD Scan Id;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.WizCicdScanId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.WizCicdScanVuln))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "Wiz Vulnerability Identifier;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.WizCicdScanVuln + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.SonarQubeIssueId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "SonarQube Issue;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.SonarQubeIssueId + ";\n";
				}

				if (!string.IsNullOrEmpty(issue.SonarQubeProjectId))
				{
					worksheet.Range[$"{column1}{rowNumber}"].Text += "SonarQube Project;\n";
					worksheet.Range[$"{column2}{rowNumber}"].Text += issue.SonarQubeProjectId + ";\n";
				}

				worksheet.Range[$"{column1}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.ManualDetectionSource)
					? "Manual detection: " + issue.ManualDetectionSource + ";\n"
					: "";
				worksheet.Range[$"{column2}{rowNumber}"].Text += !string.IsNullOrEmpty(issue.ManualDetectionId)
					? "Manual detection ID: " + issue.ManualDetectionId + ";\n"
					: "";
			}


			// Emptiness is judged on the ID column only, so a row with detector labels but no IDs
			// still gets both notes.
			if (string.IsNullOrEmpty(worksheet.Range[$"{column2}{rowNumber}"].Text))
			{
				AddCommentToCell(worksheet, $"{column1}{rowNumber}",
					$"No IDs were populated under the Integrations tab for issue #{issue.Id} in RenlaRen.");
				AddCommentToCell(worksheet, $"{column2}{rowNumber}",
					$"No IDs were populated under the Integrations tab for issue #{issue.Id} in RenlaRen.");
			}
		}

		/// <summary>
		/// Gets the value of a property of the object at the given index of an array by reflection,
		/// or an error message when the array, index, object or property is invalid.
		/// </summary>
		private static object GetPropertyValue(object[] array, int index, string propertyName, bool returnNull = false)
		{
			// Problems with the array, index or property are returned as text values, so they show
			// up in the exported cell instead of throwing. Every element must have an Id property,
			// which is read by reflection before the requested property.
			if (array == null)
			{
				return "Error: The input array is null.";
			}

			if (index < 0 || index >= array.Length)
			{
				return $"Error: Index {index} is out of range for the array. Array length is {array.Length}.";
			}

			var arrayElement = array[index];
			if (arrayElement == null)
			{
				return $"Error: The object at index {index} is null.";
			}

			// Use reflection to get the requested property
			var arrayElementId = arrayElement.GetType().GetProperty("Id").GetValue(arrayElement);
			var propertyInfo = arrayElement.GetType().GetProperty(propertyName);
			if (propertyInfo == null)
			{
				return $"Error: Property '{propertyName}' not found in object of type {arrayElement.GetType().Name}.";
			}

			var value = propertyInfo.GetValue(arrayElement);

			// Report a missing value if one isn't found
			if (value == null)
			{
				// A null value is logged and returned as null, leaving the zero-length handling in
				// PopulateRow to decide what the cell shows.
				Console.WriteLine($"[WARNING]: The value of property '{propertyName}' is null.");
			}

			return value;
		}

		/// <summary>
		/// Returns the first configured parameter as text; the data call must supply at least one
		/// parameter.
		/// </summary>
		private static string GetStringConstant(List<object> parameters)
		{
			return parameters[0].ToString();
		}

		/// <summary>
		/// Formats the current time in the named time zone using a .NET format string. For example,
		/// "yyyy" gives the four-digit year. A zone id that cannot be found or is invalid falls
		/// back to UTC.
		/// </summary>
		private static string GetDateTimeNowString(string format, string timeZoneStringIANA = "UTC")
		{
			TimeZoneInfo timeZone;
			try
			{
				// Find the requested time zone
				timeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneStringIANA);
			}
			catch (TimeZoneNotFoundException)
			{
				// Default to UTC
				timeZone = TimeZoneInfo.Utc;
			}
			catch (InvalidTimeZoneException)
			{
				// Default to UTC
				timeZone = TimeZoneInfo.Utc;
			}

			var zonedDateTime = TimeZoneInfo.ConvertTime(DateTime.UtcNow, timeZone);
			var returnString = zonedDateTime.ToString(format);
			return returnString;
		}

		/// <summary>
		/// Unpacks a data call's settings into a tuple so that PopulateRow can read them as locals.
		/// </summary>
		private static (string Label, string Function, List<object> Parameters, string DefaultNull,
			string DefaultZeroLength, string ReplaceValue, string[] ValidValues, Dictionary<string, string> MapValues)
			DataCallFunction(DataCall call)
		{
			var label = call.Label;
			var function = call.Function;
			var parameters = call.Parameters;
			var defaultNull = call.DefaultNull;
			var defaultZeroLength = call.DefaultZeroLength;
			var replaceValue = call.ReplaceValue;
			var validValues = call.ValidValues;
			var mapValues = call.MapValues;
			return (label, function, parameters, defaultNull, defaultZeroLength, replaceValue, validValues, mapValues);
		}

		/// <summary>
		/// An empty map returns the value unchanged. Otherwise the value's text is looked up, with
		/// null treated as "". For example, with map {"FP":"False Positive"}, "FP" becomes "False
		/// Positive" and "OR" becomes "OR (not found in mapValues)".
		/// </summary>
		private static object GetMappedValue(Dictionary<string, string> mapValues, object value)
		{
			var strValue = value?.ToString() ?? string.Empty;
			if (mapValues.Count <= 0)
			{
				return value;
			}

			if (mapValues.TryGetValue(strValue, out var mappedValue))
			{
				value = mappedValue;
			}
			else
			{
				value = strValue + " (not found in mapValues)";
			}

			return value;
		}
		/// <summary>
		/// Only logs; the value is always returned unchanged. The comparison is by object equality,
		/// so a non-string value such as a boxed int never matches a string entry and is reported.
		/// </summary>
		private static object CheckValidValues(string label, string[] validValues, object value)
		{
			if (validValues.Length <= 0)
			{
				return value;
			}
			if (!validValues.Contains(value) && !validValues.Contains(value))
			{
				Console.WriteLine($"[ERROR] RowComposer value '{value}' for {label} is not in validValues '{string.Join(", ", validValues)}'");
			}

			return value;
		}

		/// <summary>
		/// Produces one text cell per data call in SequenceData order. Each call's Function selects
		/// how the value is built: a reflected property, a key inside a JSON property, concatenated
		/// property pairs, a constant, the current time, or a blank. The zero-length rule and HTML
		/// stripping are applied afterwards. Arrays are found by the entity name they were added
		/// under.
		/// </summary>
		private static string[] PopulateRow(List<DataCall> sequenceData, int indexOverride, params (object[] items, string name)[] arrays)
		{
			var valuesList = new List<string>();

			foreach (var call in sequenceData)
			{
				var objectName = "objectName";
				var propertyName = "propertyName";
				var propertyNameJson = "propertyNameJson";
				var index = 0;

				var callProps = DataCallFunction(call);
				var label = callProps.Label;
				var function = callProps.Function;
				var parameters = callProps.Parameters;
				var defaultNull = callProps.DefaultNull;
				var defaultZeroLength = callProps.DefaultZeroLength;
				var replaceValue = callProps.ReplaceValue;
				var validValues = callProps.ValidValues;
				var mapValues = callProps.MapValues;

				object value;

				switch (function)
				{
					case "GetPropertyValue":
						try
						{
							objectName = parameters[0].ToString();
							propertyName = parameters[1].ToString();
							// If parsing fails, objectName keeps its placeholder text, so the
							// array lookup below throws ArgumentException for that call.
							index = Convert.ToInt32(parameters[2]); // Assume parameters[2] is an int
						}
						catch
						{
							Console.WriteLine($"[ERROR] Problem parsing sequence parameters for '{label}'");
						}

						// An override of 0 cannot be told apart from "no override", so the first
						// row always uses each call's configured index.
						if (indexOverride > 0)
						{
							index = indexOverride;
						}

						object[] tempArray = null;
						foreach (var (items, name) in arrays)
						{
							if (name == objectName)
							{
								tempArray = items;
								break;
							}
						}

						if (tempArray == null)
						{
							throw new ArgumentException($"Object array not found: {objectName}");
						}

						value = GetPropertyValue(tempArray, index, propertyName);

						// ReplaceValue is a composite format string. For example, "DR-{0}" with
						// value 7 gives "DR-7". It must be non-null, because only the empty string
						// skips formatting.
						if (replaceValue != "")
						{
							value = string.Format(replaceValue, value);
						}

						value = GetMappedValue(mapValues, value);
						value = CheckValidValues(label, validValues, value);

						break;
					case "GetPropertyValueFromJsonString":
						try
						{
							objectName = parameters[0].ToString();
							propertyName = parameters[1].ToString();
							index = Convert.ToInt32(parameters[2]); // Assume parameters[2] is an int
							propertyNameJson = parameters[3].ToString();
						}
						catch
						{
							Console.WriteLine($"[ERROR] Problem parsing sequence parameters for '{label}'");
						}

						if (indexOverride > 0)
						{
							index = indexOverride;
						}

						tempArray = null;
						foreach (var (items, name) in arrays)
						{
							if (name == objectName)
							{
								tempArray = items;
								break;
							}
						}

						if (tempArray == null)
						{
							throw new ArgumentException($"Object array not found: {objectName}");
						}

						value = GetPropertyValue(tempArray, index, propertyName);

						try
						{
							// A missing source string becomes {"propertyName": ""}, so parsing
							// succeeds and a lookup of a different JSON key finds nothing and
							// yields "".
							if (value == null || value.ToString() == "")
							{
								Console.WriteLine($"[WARNING]: Indicated property '{propertyName}' returning null or zero length string in row {index}.");
								value = "{\"" + propertyName + "\": \"\"}";
							}

							var jsonItem = JObject.Parse(value.ToString());
							if (jsonItem == null)
							{
								Console.WriteLine($"[INFO]: Parsed JSON is null.");
							}

							// Extracting by token type keeps numbers and booleans typed until the
							// final ToString. For example, JSON 7.5 becomes the double 7.5 and is
							// written as "7.5".
							JToken? prop = jsonItem[propertyNameJson];
							
							if (prop != null && !string.IsNullOrEmpty(prop.ToString()))
							{
								// Use type-specific extraction
								switch (prop.Type)
								{
									case JTokenType.String:
										value = prop.ToObject<string>();
										break;
									case JTokenType.Boolean:
										value = prop.ToObject<bool>();
										break;
									case JTokenType.Integer:
										value = prop.ToObject<int>();
										break;
									case JTokenType.Float:
										value = prop.ToObject<double>();
										break;
									default:
										value = prop.ToString();
										break;
								}
							}
							else
							{
								Console.WriteLine($"[ERROR] Property {propertyNameJson} not found in row {index}.");
								value = "";
							}
						}
						catch (JsonReaderException ex)
						{
							Console.WriteLine(
								$"[ERROR] GetPropertyValueFromJsonString failed to parse JSON {objectName}.{propertyName}. Reason: {ex.Message}");
						}

						if (replaceValue != "")
						{
							value = string.Format(replaceValue, value);
						}

						value = GetMappedValue(mapValues, value);
						value = CheckValidValues(label, validValues, value);
						break;

					// Parameters are the delimiter, an include-empty flag, then "Object, Property"
					// strings. Each non-empty value becomes "Property: value", joined by the
					// delimiter. For example, delimiter "; " with Title "X" and Notes "Y" gives
					// "Title: X; Notes: Y". Any failure replaces the whole cell with an error
					// text.
					case "ConcatKeyValuePairs":
						var delimiter = parameters[0].ToString();
						var includeEmpty = parameters[1].ToString().Trim().ToLower();
						// Remove the first two items and convert the rest to string[]
						var restParameters = parameters.Skip(2).ToList();
						var stringParameters = restParameters.Cast<string>().ToArray();
						try
						{
							if (indexOverride > 0)
							{
								index = indexOverride;
							}

							var newStringList = new List<string>();
							foreach (var param in stringParameters)
							{
								var parameterParams = param.Split(',');
								objectName = parameterParams[0].Trim();
								propertyName = parameterParams[1].Trim();

								tempArray = null;
								foreach (var (items, name) in arrays)
								{
									if (name == objectName)
									{
										tempArray = items;
										break;
									}
								}

								if (tempArray == null)
								{
									throw new ArgumentException($"[ERROR] Object array not found: {objectName}");
								}

								var concatValue = GetPropertyValue(tempArray, index, propertyName, true);

								if (concatValue != null && !string.IsNullOrEmpty(concatValue.ToString()))
								{
									newStringList.Add($"{propertyName}: {concatValue}");
								}

								if (concatValue == null || string.IsNullOrEmpty(concatValue.ToString()))
								{
									if (includeEmpty == "false")
									{
										newStringList.Add($"{propertyName}: {concatValue}");
									}
								}
							}

							value = string.Join(delimiter, newStringList);
						}
						catch
						{
							value = "[ERROR] Problem parsing concatenation parameters.";
						}

						break;
					case "GetStringConstant":
						value = GetStringConstant(parameters);
						break;
					// Expects a format string and a time zone id as the first two parameters.
					case "GetDateTimeNowString":
						var format = parameters[0].ToString();
						var timeZoneString = parameters[1].ToString();
						value = GetDateTimeNowString(format, timeZoneString);
						break;
					case "SkipSpace":
						value = string.Empty;
						break;
					// An unknown function name writes the literal text "value not assigned", so
					// misconfigured calls are visible in the output.
					default:
						value = "value not assigned";
						break;
				}

				// This handles override when a null or length of zero is encountered
				if (value == null || (value != null && value.ToString().Length == 0))
				{
					switch (defaultZeroLength)
					{
						case "VALUE":
							break;
						case "MESSAGE":
							value = "zero length";
							break;
						case "PROPERTYNAME":
							value = parameters[1].ToString();
							break;
						case "NULL":
							value = null;
							break;
						default:
							value = defaultZeroLength;
							break;
					}
				}


				// Null becomes "" here, so a "NULL" default ends up as an empty cell.
				valuesList.Add(StripHTMLPreserveLineBreaks(value != null ? value.ToString() : null));
			}

			return valuesList.ToArray();
		}

		/// <summary>
		/// Adjusts a filled deviation row by its "Type of DR" cell, changing the array in place and
		/// returning it. "FP" and "OR" fill empty operational columns with "N/A" and blank the
		/// CSP-provided and CVSS explanation columns; "OR" also fills empty evidence columns. "RA"
		/// and "RA OR" fill both column sets without blanking the CVSS ones. Any other type skips
		/// straight to the score and date formatting.
		/// </summary>
		private static string[] PopulateRowPostProcessing(string[] populatedRow, Dictionary<string, int> labelIndex)
		{
			// These are all labels that need to conditionally check the Type of DR
			var optionalRequirementSupportingColumns = new string[]
				{ "Evidence Description", "List of Evidence Attachments" };
			var operationalRequirementSupportingColumns = new string[]
				{ "Operational Impact Statement", "Justification", "List of Operational Requirement Attachments" };
			var toolRecommendedActionCheckColumns = new string[] { "Tool-Provided Recommended Action" };
			var cspVendorProvidedInfoColumns = new string[] { "CSP-Provided Vulnerability Information (Optional)" };
			var cleanUpNaCellsColumns = new string[]
			{
				"Attack Vector", "Attack Vector Explanation", "Attack Complexity", "Attack Complexity Explanation",
				"Privileges Required", "Privileges Required Explanation", "User Interaction",
				"User Interaction Explanation", "Impact Metrics: Confidentiality",
				"Impact Metrics: Confidentiality Explanation", "Impact Metrics: Integrity",
				"Impact Metrics: Integrity Explanation", "Impact Metrics: Availability",
				"Impact Metrics: Availability Explanation", "Remediation Level", "Remediation Level Explanation",
				"List of Risk Reduction"
			};

			switch (populatedRow[labelIndex["Type of DR"]])
			{
				case "FP":
					foreach (var c in operationalRequirementSupportingColumns)
					{
						if (populatedRow[labelIndex[c]] == "")
						{
							populatedRow[labelIndex[c]] = "N/A";
						}
					}

					foreach (var c in toolRecommendedActionCheckColumns)
					{
						// FP and OR clear the tool action only when it is exactly lowercase "n/a";
						// RA and RA OR compare ignoring case.
						if (populatedRow[labelIndex[c]] == "n/a")
						{
							populatedRow[labelIndex[c]] = "";
						}
					}

					foreach (var c in cspVendorProvidedInfoColumns)
					{
						populatedRow[labelIndex[c]] = "";
					}

					foreach (var c in cleanUpNaCellsColumns)
					{
						populatedRow[labelIndex[c]] = "";
					}

					break;
				case "OR":
					foreach (var c in operationalRequirementSupportingColumns)
					{
						if (populatedRow[labelIndex[c]] == "")
						{
							populatedRow[labelIndex[c]] = "N/A";
						}
					}

					foreach (var c in toolRecommendedActionCheckColumns)
					{
						if (populatedRow[labelIndex[c]] == "n/a")
						{
							populatedRow[labelIndex[c]] = "";
						}
					}

					foreach (var c in cspVendorProvidedInfoColumns)
					{
						populatedRow[labelIndex[c]] = "";
					}

					foreach (var c in optionalRequirementSupportingColumns)
					{
						if (populatedRow[labelIndex[c]] == "")
						{
							populatedRow[labelIndex[c]] = "N/A";
						}
					}

					foreach (var c in cleanUpNaCellsColumns)
					{
						populatedRow[labelIndex[c]] = "";
					}

					break;
				case "RA":
					foreach (var c in optionalRequirementSupportingColumns)
					{
						if (populatedRow[labelIndex[c]] == "")
						{
							populatedRow[labelIndex[c]] = "N/A";
						}
					}

					foreach (var c in toolRecommendedActionCheckColumns)
					{
						if (populatedRow[labelIndex[c]].ToLower() == "n/a")
						{
							populatedRow[labelIndex[c]] = "";
						}
					}

					foreach (var c in cspVendorProvidedInfoColumns)
					{
						populatedRow[labelIndex[c]] = "";
					}

					foreach (var c in operationalRequirementSupportingColumns)
					{
						if (populatedRow[labelIndex[c]] == "")
						{
							populatedRow[labelIndex[c]] = "N/A";
						}
					}

					break;

				case "RA OR":
					foreach (var c in optionalRequirementSupportingColumns)
					{
						if (populatedRow[labelIndex[c]] == "")
						{
							populatedRow[labelIndex[c]] = "N/A";
						}
					}

					foreach (var c in toolRecommendedActionCheckColumns)
					{
						if (populatedRow[labelIndex[c]].ToLower() == "n/a")
						{
							populatedRow[labelIndex[c]] = "";
						}
					}

					foreach (var c in cspVendorProvidedInfoColumns)
					{
						populatedRow[labelIndex[c]] = "";
					}

					foreach (var c in operationalRequirementSupportingColumns)
					{
						if (populatedRow[labelIndex[c]] == "")
						{
							populatedRow[labelIndex[c]] = "N/A";
						}
					}

					break;
			}

			// Update the CVSS base score to have one decimal
			var strCvssBaseScore = populatedRow[labelIndex["CVSS Base Score"]];
			if (float.TryParse(strCvssBaseScore, out var floatCvssBaseScore))
			{
				var roundedCvssBaseScore = (float)Math.Round(floatCvssBaseScore, 1);
				var strRoundedCvssBaseScore = roundedCvssBaseScore.ToString("0.0");
				populatedRow[labelIndex["CVSS Base Score"]] = strRoundedCvssBaseScore;
			}

			// Format the date
			var strDetectionDate = populatedRow[labelIndex["Original Detection Date"]];
			string datetimeDetectionDate = null;
			try
			{
				var parsedDate = DateTime.Parse(strDetectionDate);
				datetimeDetectionDate = parsedDate.ToString("M/d/yyyy");
			}
			catch
			{
				datetimeDetectionDate = null;
			}

			populatedRow[labelIndex["Original Detection Date"]] = datetimeDetectionDate;

			// This is a transformed date and not populated from a property
			var strSubmissionDate = populatedRow[labelIndex["DR Submission Date"]];
			string datetimeSubmissionDate = null;
			try
			{
				datetimeSubmissionDate = DateTime.Parse(strSubmissionDate).ToString("M/d/yyyy");
			} catch 
			{
				datetimeSubmissionDate = null;
			}

			populatedRow[labelIndex["DR Submission Date"]] = datetimeSubmissionDate;

			return populatedRow;
		}

		/// <summary>
		/// Writes rowData left to right on row offsetTop, starting at column offsetLeft + 1. For
		/// example, offsetLeft 2 and offsetTop 5 start at C5.
		/// </summary>
		private static void PopulateSpreadsheetRow(IWorksheet worksheet, string[] rowData, int offsetTop, int offsetLeft)
		{
			for (var colIndex = 0; colIndex < rowData.Length; colIndex++)
			{
				var excelColumnIndex = offsetLeft + colIndex + 1; // Column offset adjusted by left offset
				var excelRowIndex = offsetTop; // Row offset
				var cellAddress = GetExcelColumnName(excelColumnIndex) +
				                  excelRowIndex.ToString(); // Get Excel cell address (e.g., 'A1')
				worksheet.Range[cellAddress].Text = rowData[colIndex];
			}
		}

		/// <summary>
		/// Converts a 1-based column number to Excel letters. For example, 1 gives "A", 26 gives
		/// "Z", and 28 gives "AB": (28-1)%26=1 gives "B", then (28-1)/26=1 gives "A". Zero or a
		/// negative number gives "".
		/// </summary>
		private static string GetExcelColumnName(int columnNumber)
		{
			// Convert a number (index) to an Excel column letter
			var columnName = string.Empty;
			while (columnNumber > 0)
			{
				var modVal = (columnNumber - 1) % 26;
				columnName = Convert.ToChar(65 + modVal) + columnName;
				columnNumber = (columnNumber - modVal) / 26;
			}

			return columnName;
		}

		/// <summary>
		/// This method is used to convert the input string from concatenated IP address string to a line break whitespace row across
		/// all spreadsheet frameworks
		/// </summary>
		/// <param name="ip">An IP item or concatenated IP array item</param>
		/// <returns>A newline string if the concatenated IP addresses are present or null if there is no IP addresses</returns>
		private static string NormalizeIpString(string ip)
		{
			if (string.IsNullOrEmpty(ip))
			{
				return null;
			}

			// Define the regular expression pattern
			var pattern = @"[;,\s]+";

			// Use Regex.Replace to replace matches with newline
			var result = Regex.Replace(ip, pattern, "\n", RegexOptions.None, TimeSpan.FromSeconds(5));
			return result;
		}

		/// <summary>
		/// This method extracts the first CVE number from a given input string.
		/// </summary>
		/// <param name="input">A concatenated list of CVE numbers separated by a comma</param>
		private static string String2Cve(string input)
		{
			var firstMatch = "";
			var cveNumbers = !string.IsNullOrEmpty(input) ? ExtractCveNumbers(input) : null;
			if (cveNumbers != null && cveNumbers.Count > 0)
			{
				firstMatch = cveNumbers[0];
			}

			return firstMatch;
		}

		/// <summary>
		/// This method extracts a list of all CVE numbers from a given input string.
		/// </summary>
		/// <param name="input">A concatenated list of CVE numbers separated by a comma</param>
		private static List<string> ExtractCveNumbers(string input)
		{
			// The pattern is case-sensitive and matches "CVE-", four digits, "-", then four to
			// seven digits, wherever it occurs in the text; the match times out after one second.
			var regex = new Regex(@"CVE-\d{4}-\d{4,7}", RegexOptions.None, TimeSpan.FromMilliseconds(1000));
			var matches = regex.Matches(input);
			var cveNumbers = new List<string>();

			foreach (Match match in matches)
			{
				cveNumbers.Add(match.Value);
			}

			return cveNumbers;
		}

		/// <summary>
		/// The lazy pattern removes one tag at a time, so text between tags survives. Entities are
		/// decoded only after tags are gone, so an encoded "&amp;lt;b&amp;gt;" remains as literal
		/// "&lt;b&gt;".
		/// </summary>
		private static string StripHTML(string input)
		{
			if (string.IsNullOrEmpty(input))
			{
				return "";
			}

			// Removes tags lazily, one tag at a time, and then decodes entities, so "&amp;"
			// becomes "&".
			var tagless = Regex.Replace(input, "<.*?>", string.Empty);
			return HttpUtility.HtmlDecode(tagless);
		}

		/// <summary>
		/// Block tags are turned into newlines, and list items into "- " prefixes, before the
		/// general tag removal, which would otherwise drop them without a break. Runs of two or
		/// more newlines collapse to exactly two. For example,
		/// "&lt;p&gt;a&lt;/p&gt;&lt;p&gt;b&lt;/p&gt;" gives "a\n\nb", and "&lt;li&gt;x&lt;/li&gt;"
		/// gives "- x".
		/// </summary>
		private static string StripHTMLPreserveLineBreaks(string input)
		{
			if (string.IsNullOrEmpty(input))
			{
				return "";
			}

			// Define a timeout for regex operations
			var regexTimeout = TimeSpan.FromSeconds(3);

			// Preserve paragraphs
			input = Regex.Replace(
				input,
				@"<p[^>]*>",
				"\n",
				RegexOptions.None,
				regexTimeout);
			input = Regex.Replace(
				input,
				@"<\/p>",
				"\n",
				RegexOptions.None,
				regexTimeout);

			// Preserve line breaks
			input = Regex.Replace(
				input,
				@"<br\s*/?>",
				"\n",
				RegexOptions.None,
				regexTimeout);

			// Preserve list items with a dash or bullet
			input = Regex.Replace(
				input,
				@"<li[^>]*>",
				"- ",
				RegexOptions.None,
				regexTimeout);
			input = Regex.Replace(input,
				@"<\/li>",
				"\n",
				RegexOptions.None,
				regexTimeout);
			input = Regex.Replace(
				input,
				@"<ul[^>]*>|<\/ul>|<ol[^>]*>|<\/ol>",
				"\n",
				RegexOptions.None,
				regexTimeout);

			// Remove all remaining HTML tags
			input = Regex.Replace(
				input,
				@"<.*?>",
				string.Empty,
				RegexOptions.None,
				regexTimeout);

			// Decode HTML-encoded characters
			input = HttpUtility.HtmlDecode(input);

			// Trim excess newlines
			return Regex.Replace(
				input.Trim(),
				@"\n{2,}",
				"\n\n",
				RegexOptions.None,
				regexTimeout);
		}

		private static string NullableBoolToString(bool? value)
		{
			return value == null ? "" : value == true ? "Yes" : "No";
		}

		/// <summary>
		/// Attaches a cell note. The exports use it to flag missing source data while still
		/// producing the file.
		/// </summary>
		private void AddCommentToCell(IWorksheet worksheet, string cellRange, string comment)
		{
			var annotation = worksheet.Range[cellRange].AddComment();
			annotation.Text = comment;
		}

		/// <summary>
		/// This method creates a CellColumnAndValue class that holds the column, value, as well as comment for
		/// a cell, outlining any missing data in that cell
		/// </summary>
		/// <param name="column">Excel column of the issue represented by a letter</param>
		/// <param name="value">String that details what is saved into the cell</param>
		/// <param name="comment">String of the comment to be added to a cell notifying that it is missing data</param>
		/// <param name="addComment">Boolean that tells if you want to add the comment to the column or not based on if the cell is missing information</param>
		private static CellColumnAndValue CreateExcelMapping(string column, string value, string comment = null,
			bool addComment = false)
		{
			return new CellColumnAndValue
			{
				Column = column,
				Value = value,
				Comment = comment,
				AddComment = addComment
			};
		}

		/// <summary>
		/// Builds the rev5 inventory for a plan and stores it as a plan file. A missing plan or a
		/// plan without assets throws. Every failure is rethrown with the method name prefixed and
		/// the original exception kept as the inner exception.
		/// </summary>
		public async Task<bool> ExportAndUploadFedRampRev5Inventory(int sspId,
			CancellationToken cancellationToken = new CancellationToken())
		{
			try
			{
				var ssp = await _securityPlanService.Get(sspId, cancellationToken);
				if (ssp == null)
				{
					throw new Exception($"Cannot find SSP #{sspId}.");
				}

				var assets = await _assetService.GetAssetsBySSP(sspId, cancellationToken);
				if (!assets.Any())
				{
					throw new Exception($"No assets associated with SSP #{sspId}.");
				}

				var stream = await ExportFedRampRev5Inventory(ssp, assets,
					new IFedrampExportService.FileMetaData() { FileName = "EditExcel" }, cancellationToken);

				await using var memoryStream = new MemoryStream();
				// The export's result stream is copied into memory so that the form file has a
				// known length. Its download name and content type are reused for the upload and
				// the storage record.
				await stream.FileStream.CopyToAsync(memoryStream, cancellationToken);

				// Create IFormFile instance
				var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName,
						stream.FileDownloadName)
					{
						Headers = new HeaderDictionary(),
						ContentType = stream.ContentType
					};
				var result = await _fileStorageService.UploadFile(sspId, "securityplans", formFile, true);
				await _fileStorageService.SaveFileToStorage(result, sspId, "securityplans",
					formFile.Length, formFile.ContentType);
				return true;
			}
			catch (Exception e)
			{
				throw new Exception("Error in ExportAndUploadFedRampRev5Inventory: " + e.Message, e);
			}
		}

		/// <summary>
		/// The risk figures of one test result (the test case procedures' latest and previous columns); a
		/// test case with one result keeps the default, all null, for the previous one.
		/// </summary>
		public struct TestCaseRisk
		{
			public string Consequence { get; set; }
			public string Mitigation { get; set; }
			public string Probability { get; set; }
			public string IdentifiedRisk { get; set; }
		}
	}
}
