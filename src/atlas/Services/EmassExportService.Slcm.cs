/*
 * Builds an eMASS SLCM spreadsheet for one security plan and stores it with the plan's files.
 * ExportEmassSlcm loads the plan aggregate, has ExportEmassSlcmData fill a copy of the .xlsm
 * template, and uploads the result; any exception there is logged and reported as false.
 * ExportEmassSlcmData writes a header, then one row per normalized control from row 7 down through
 * SlcmControl, which fills columns A to V using the Slcm helpers. Those helpers either map status
 * and responsibility strings to the sheet's wording or query the data repository for parameters,
 * objectives, CCIs, test plans and comments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Quartz.Util;
using Syncfusion.XlsIO;
using Task = System.Threading.Tasks.Task;
using Parameters = atlas.Models.Parameters;

namespace atlas.Services;

public partial class EmassExportService : IEmassExportService
{
    /// <summary>
    /// Returns true once the workbook has been generated, uploaded and its storage record saved.
    /// Any exception along the way, including one from the plan lookup, is logged with the plan id
    /// and becomes false, so callers never see an exception.
    /// </summary>
    public async Task<bool> ExportEmassSlcm(int securityPlanId,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var securityPlanMega = await _securityPlanService.MegaApi(securityPlanId, cancellationToken);

            var stream = await ExportEmassSlcmData(_requestContext.UserName, securityPlanMega, new FileMetaData { FileName = "SLCM_Information" });
            // The categorization appears in the file name only when one is set. With SystemName
            // "My System" and none set, the name is eMASS_-_My_System_SLCM_Export_ followed by
            // today's UTC date as yyyyMMdd and .xlsm. With a categorization set, it sits between
            // eMASS_ and _-_.
            if (string.IsNullOrEmpty(securityPlanMega.SecurityPlan.OverallCategorization))
            {
                stream.FileDownloadName = $"eMASS_-_{securityPlanMega.SecurityPlan.SystemName.Replace(" ", "_")}_SLCM_Export_{DateTime.UtcNow:yyyyMMdd}.xlsm";
            }
            else
            {
                stream.FileDownloadName = $"eMASS_{securityPlanMega.SecurityPlan.OverallCategorization}_-_{securityPlanMega.SecurityPlan.SystemName.Replace(" ", "_")}_SLCM_Export_{DateTime.UtcNow:yyyyMMdd}.xlsm";
            }

            // The generated workbook is copied into a memory stream that the form file can wrap.
            // This stream is disposed when the method returns, so both storage calls below must
            // finish before then.
            using var memoryStream = new MemoryStream();
            await stream.FileStream.CopyToAsync(memoryStream);

            // The form file reads from offset 0 over the full copied length, so the end position
            // left by the copy does not limit what it exposes. The download name serves as both
            // the form name and the file name.
            var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
            {
                Headers = new HeaderDictionary(),
                ContentType = stream.ContentType
            };
            var uploadFileInfo = await _fileStorageService.UploadFile(securityPlanId, "securityplans", formFile, true);

            // Runs after the upload because it takes the upload's returned info, together with the
            // length and content type of the same form file.
            await _fileStorageService.SaveFileToStorage(uploadFileInfo, securityPlanId, "securityplans", formFile.Length, formFile.ContentType);

            return true;
        }

        catch (Exception e)
        {
            _logger.LogError(e, "Error exporting eMASS SLCM data for security plan ID {SecurityPlanId}", securityPlanId);
            return false;
        }
    }

    /// <summary>
    /// Fills the template in memory and returns it as a FileStreamResult positioned at the start.
    /// The cancellation token reaches only the compliance setting lookup.
    /// </summary>
    private async Task<FileStreamResult> ExportEmassSlcmData(string userName, SecurityPlanAggregateResult data, FileMetaData fileMetaData,
        CancellationToken cancellationToken = default)
    {
        using ExcelEngine excelEngine = new ExcelEngine();
        IApplication application = excelEngine.Excel;
        application.DefaultVersion = ExcelVersion.Xlsx;
        // The template path is relative, so it resolves against the process's current directory.
        // All data goes to the template's first worksheet.
        await using var inputStream = new FileStream(@"Resources/eMASS/ExcelTemplates/EMASS_SLCM_Template.xlsm", FileMode.Open, FileAccess.Read);
        var workbook = application.Workbooks.Open(inputStream);
        var worksheet = workbook.Worksheets[0];

        var today = DateTime.Today;
        worksheet.Range["A2"].Text = "Control Import Template: " + data.SecurityPlan.SystemName;
        // Today is local time formatted with the current culture's full month name, while the file
        // name in ExportEmassSlcm uses the UTC date.
        worksheet.Range["A3"].Text = "Exported on " + today.ToString("dd-MMMM-yyyy") + " by " + userName;
        worksheet.Range["A4"].Text = "(System Type: " + data.SecurityPlan.SystemType + ")";

        // Rows 1 to 6 hold the template's header. Each normalized control takes one row from row 7
        // down, in the order of NormalizedControls, so the number of rows written equals the
        // control count.
        var currentRow = 7;
        // The plan must have a compliance settings id; with none, Value throws and ExportEmassSlcm
        // returns false. Only the setting's title is used, to choose the designation and provider
        // logic for each row.
        var compliance = await _complianceSettingsService.GetComplianceSetting(data.SecurityPlan.ComplianceSettingsId!.Value, cancellationToken);
        foreach (var control in data.NormalizedControls)
        {
            await SlcmControl(worksheet, control, currentRow, compliance.Title, data.SecurityPlan.OrgId, data.SecurityPlan.Id);
            currentRow++;
        }
        workbook.Worksheets[0].Activate();
        // The memory stream is not disposed here because the returned result keeps it. It stays
        // open after the workbook closes and the engine is disposed.
        MemoryStream stream = new MemoryStream();
        workbook.SaveAs(stream);
        stream.Position = 0;
        FileStreamResult fileStreamResult = new FileStreamResult(stream, "application/excel");
        stream.Position = 0;
        //Close the workbook and Dispose the excel engine
        workbook.Close();
        return fileStreamResult;
    }
    /// <summary>
    /// Writes one control row. Item1 is passed where an implementation id is expected and Item3.Id
    /// where a security control id is, while Item2 supplies the implementation's status,
    /// responsibility and dates. Columns are written left to right, but F and R can be written more
    /// than once, and the last write wins.
    /// </summary>
    private async Task SlcmControl(IWorksheet worksheet, NormalizedControls data, int rowNumber, string complianceTitle, int? orgId, int securityPlanId)
    {
        var controlName = data.Control.Item3.Title;
        var controlNumber = data.Control.Item3.ControlId;
        // Removes a leading control number and its separator from the title. With ControlId "AC-2"
        // and Title "AC-2 - Account Management", 4 + 3 characters are cut, leaving "Account
        // Management". The check is Contains, not StartsWith, so the first characters are cut
        // wherever the number appears.
        if (!controlNumber.IsNullOrWhiteSpace() && controlName.Contains(controlNumber) && controlName.Length >= controlNumber.Length + 3)
        {
            controlName = controlName.Substring(controlNumber.Length + 3);
        }

        worksheet[$"A{rowNumber}"].Text = controlNumber;    // Control Number
        worksheet[$"B{rowNumber}"].Text = controlName;      // Control Name
        var range = worksheet[$"C{rowNumber}"];
        var objectives = await SlcmGetParametersAndObjectives(
            StripHtml(data.Control.Item3.Description),
            data.Control.Item1,
            data.Control.Item3.Id
        );
        range.Text = objectives;
        // Compliance is computed first because the implementation status depends on it: a
        // Non-Compliant result forces the status to Planned.
        var complianceStatus = SlcmCompliance(data.Control.Item2.LastAssessmentResult, data.Control.Item2.Status);    // Compliance
        worksheet[$"D{rowNumber}"].Text = complianceStatus;

        var implementationStatus = SlcmStatus(data.Control.Item2.Status, complianceStatus);
        worksheet[$"E{rowNumber}"].Text = implementationStatus; // Implementation status

        // The provider is derived from the mapped implementation status, not the raw status. It is
        // therefore blank unless that mapped status contains the Inherited value.
        var commonControlProvider = Slcmccp(data.Control.Item2.Responsibility, SlcmStatus(
              data.Control.Item2.Status, complianceStatus));
        worksheet[$"F{rowNumber}"].Text = commonControlProvider;    // Common control provider
        string securityControlDesignation;
        // For the DoD default compliance setting, column F is replaced by the provider taken from
        // the Common origin text, and R is not written here. For any other setting, F keeps the
        // Slcmccp value and R gets the mapped frequency.
        if (complianceTitle == "DoD Default Setting")
        {
            securityControlDesignation = SlcmSecurityControlDesignation(data.Control.Item2.Responsibility);
            worksheet[$"F{rowNumber}"].Text = SlcmSecurityControlProvider(data.Control.Item2.Responsibility);
        }
        else
        {
            securityControlDesignation = SlcmGetResponsibility(data.Control.Item2.Responsibility, implementationStatus); // Security control designation
            worksheet[$"R{rowNumber}"].Text = SlcmFrequency(data.Control.Item2.AssessmentFrequency);    // Frequency
        }
        worksheet[$"G{rowNumber}"].Text = securityControlDesignation;   // Security control designation
        var testingPlan = worksheet[$"H{rowNumber}"];
        var test = await SlcmTestPlan(data.Control.Item1, data.Control.Item3.Id);
        testingPlan.Text = test;
        var exclusionNotes = worksheet[$"I{rowNumber}"];
        exclusionNotes.Text = StripHtml(data.Control.Item2.ExclusionJustification);
        worksheet[$"J{rowNumber}"].Text = SlcmPlanDate(
                                            data.Control.Item2.PlannedImplementationDate, // Plan Date
                                            data.Control.Item2.DateCreated);

        // With no implementation steps, column K is built from the control's objective and CCI
        // names with their implementation responsibilities; otherwise it comes from the steps
        // themselves. Either way, parameter tags are then filled in from the implementation's
        // parameters.
        if (string.IsNullOrEmpty(data.Control.Item2.StepsToImplement))  //Overview Description
        {
            var implementationSteps = worksheet[$"K{rowNumber}"];
            var objs = await SlcmObjectives(data.Control.Item3.Id, data.Control.Item2.Id);
            var implement = await SlcmGetParameters(StripHtmlPreserveLineBreaks(objs), data.Control.Item1);
            implementationSteps.Text = implement;
        }
        else
        {
            //Overview Description
            var implementationSteps = worksheet[$"K{rowNumber}"];
            var implement = await SlcmGetParameters(StripHtmlPreserveLineBreaks(data.Control.Item2.StepsToImplement), data.Control.Item1);
            implementationSteps.Text = implement;
        }
        var contributorsToControl = worksheet[$"L{rowNumber}"];
        var contributors = await SlcmResponsibilities(data, commonControlProvider, securityControlDesignation, orgId);
        contributorsToControl.Text = StripHtml(contributors);   // contributors to control

        var requiredFormValues = new List<string>
        {
            "ApplicationLayer",
            "DatabaseLayer",
            "OperatingSystemLayer",
            "Frequency"
        };

        var fieldPositions = new Dictionary<string, string>
        {
            { "ApplicationLayer", "M" },
            { "DatabaseLayer", "N" },
            { "OperatingSystemLayer", "O" },
            { "Frequency", "R" }
        };
        // If the lookup throws, the list stays empty, and columns M, N, O and R keep what was
        // written earlier or what the template holds.
        var formFieldValues = new List<FormFieldValueResponseModel>();
        try
        {
            formFieldValues = await _formFieldValueService.GetFormFieldValuesByRenlaRenIds(
                data.Control.Item1, "controls", requiredFormValues.ToList());
        }
        catch (Exception e)
        {
            Console.WriteLine("Continuing after form field retrieval...");
        }
        
        // Only the four mapped field ids are written, and only when their data is non-blank. A
        // Frequency value here therefore overrides the column R value written by SlcmFrequency.
        foreach (var ffv in formFieldValues)
        {
            if (fieldPositions.TryGetValue(ffv.RenlaRenId, out var column))
            {
                if (!string.IsNullOrWhiteSpace(ffv.Data))
                {
                    worksheet[$"{column}{rowNumber}"].Text = ffv.Data;
                }
            }
        }
        worksheet[$"Q{rowNumber}"].Text = data.Control.Item3.Criticality;   // STIG Score

        // A control with at least one CCI named with "CCI-" counts as automated. That same flag,
        // together with whether any assessments exist, chooses the reporting text in T and the
        // support text in U.
        var cci = await SlcmObjectivesContainCcIs(data.Control.Item3.Id);
        worksheet[$"S{rowNumber}"].Text = cci ? "Automated" : "Undetermined";       // Automated assessment
        bool assessments = data.Assessments.Any();
        if (assessments && cci)
        {
            worksheet[$"T{rowNumber}"].Text = "Reporting will be conducted during the periodic security assessment procedure review";
        }
        else
        {
            worksheet[$"T{rowNumber}"].Text = "Upon detection of non-compliance, an automated notification is sent to the designated control owner and other relevant stakeholders";
        }

        var typeOfSupport = "RenlaRen";
        if (cci)
        {
            typeOfSupport = "RenlaRen is used to assess the STIGs and correlated findings related to CCIs and Security controls";
        }
        worksheet[$"U{rowNumber}"].Text = typeOfSupport;
        var comments = worksheet[$"V{rowNumber}"];
        comments.Text = await SlcmComments(data.Control.Item2.Id, data.Control.Item2.ParentId);
        // These run after every fixed column above, so any cell of this row they also write ends
        // up with their value.
        await SlcmCustomFields(worksheet, data.Control.Item1, rowNumber);
        await SlcmRiskMitigation(worksheet, data, rowNumber, securityPlanId);
    }
    /// <summary>
    /// Returns Not Applicable when the raw status maps to it, which includes any unrecognized or
    /// null status. Otherwise only a last assessment of exactly Pass or Compliant gives Compliant,
    /// and everything else, including null, gives Non-Compliant.
    /// </summary>
    private static string SlcmCompliance(string lastAssessment, string status)
    {
        if (SlcmStatus(status, "") == "Not Applicable")
        {
            return "Not Applicable";
        }

        if (lastAssessment == "Pass" || lastAssessment == "Compliant")
        {
            return "Compliant";
        }
        return "Non-Compliant";

    }

    /// <summary>
    /// Maps a status to the sheet's implementation wording. A compliance of Non-Compliant overrides
    /// the status, so "Fully Implemented" with a failed assessment becomes Planned. Matching is
    /// exact and case-sensitive; any other status, or null, becomes Not Applicable.
    /// </summary>
    private static string SlcmStatus(string status, string compliance)
    {
        if (compliance == "Non-Compliant")
        {
            return "Planned";
        }

        return status switch
        {
            "Compliant" => "Implemented",
            "Fully Implemented" => "Implemented",
            "Implemented" => "Implemented",
            "Not Implemented" => "Not Implemented",
            "Planned" => "Planned",
            "Inherited" => "Inherited",
            "Compensated" => "Compensated",
            "Manually Inherited" => "Manually Inherited",
            _ => "Not Applicable"
        };
    }

    /// <summary>
    /// The comments on the control implementation (kept under "controls"), oldest first, as plain
    /// text one a line; empty when it has none. The plan id the caller passes isn't needed.
    /// </summary>
    private async Task<string> SlcmComments(int id, int parentId)
    {
        // Comments are matched on the implementation id under the controls module, and each is
        // stripped of HTML before they are joined with newline characters.
        var controlComments = await _dataRepository.Read<comments>()
            .Where(x => x.ParentId == id && x.ParentModule == "controls")
            .OrderBy(x => x.CommentDate)
            .Select(x => x.Comment)
            .ToListAsync();
        return string.Join("\n", controlComments.Select(StripHtml));
    }

    /// <summary>
    /// Both id and parentId are matched, so test plans stored against either the implementation or
    /// the security control count. A CCI on the security control alone marks the control as tested.
    /// </summary>
    private async Task<string> SlcmTestPlan(int id, int parentId)
    {
        var controlTestPlans = await _dataRepository.Read<ControlTestPlan>()
            .Where(x => x.SecurityControlId == id || x.SecurityControlId == parentId)
            .ToListAsync();

        var test = false;
        var interview = false;
        var examine = false;

        var containsCci = await SlcmObjectivesContainCcIs(parentId);

        if (containsCci)
        {
            test = true;
        }

        foreach (var plan in controlTestPlans)
        {
            // A method is detected in two ways: an exact, case-insensitive TestId, or the word
            // test, interview or examine anywhere in the Test text. Either one sets the flag.
            switch (plan.TestId.ToLower())
            {
                case "test":
                    test = true;
                    break;
                case "interview":
                    interview = true;
                    break;
                case "examine":
                    examine = true;
                    break;
                default:
                    // Do nothing
                    break;
            }

            var result = plan.Test;
            if (result.ToLower().Contains("test"))
            {
                test = true;
            }

            if (result.ToLower().Contains("interview"))
            {
                interview = true;
            }

            if (result.ToLower().Contains("examine"))
            {
                examine = true;
            }
        }

        // The output order is fixed. A control with TestId Examine and Test text about an
        // interview yields "Interview, Examine", and with no flags set the result is empty.
        var formattedResult = new List<string>();

        if (test)
        {
            formattedResult.Add("Test");
        }

        if (interview)
        {
            formattedResult.Add("Interview");
        }

        if (examine)
        {
            formattedResult.Add("Examine");
        }

        return formattedResult.Count == 0 ? string.Empty : string.Join(", ", formattedResult);
    }

    /// <summary>
    /// Returns an empty string for a null planned date. Otherwise it gives the day, the abbreviated
    /// month name from the current culture and the four-digit year, separated by hyphens.
    /// </summary>
    private static string SlcmPlanDate(DateTime? lastUpdate, DateTime? importDate)
    {
        if (lastUpdate == null)
        {
            return string.Empty;
        }
        
        return lastUpdate.Value.ToString("dd-MMM-yyyy");

    }

    /// <summary>
    /// Only origins containing Common get a provider. DoD is checked before Component, and
    /// Component before Enclave, so "Common - DoD Component" yields DoD. A Common origin naming
    /// none of them, or a null origin, gives an empty string.
    /// </summary>
    private static string SlcmSecurityControlProvider(string controlOrigin)
    {
        if (controlOrigin is null || !controlOrigin.Contains("Common"))
        {
            return "";
        }

        if (controlOrigin.Contains("DoD"))
        {
            return "DoD";
        }
        
        if (controlOrigin.Contains("Component"))
        {
            return "Component";
        }

        if (controlOrigin.Contains("Enclave"))
        {
            return "Enclave";
        }
        return "";
    }

    /// <summary>
    /// Any origin containing Common collapses to Common. Any other origin is written unchanged, and
    /// null becomes an empty string.
    /// </summary>
    private static string SlcmSecurityControlDesignation(string controlOrigin)
    {
        if (controlOrigin is not null && controlOrigin.Contains("Common"))
        {
            return "Common";
        }

        return controlOrigin ?? string.Empty;
    }

    /// <summary>
    /// Every value of the named field goes to the one column chosen by the trimmed field name, with
    /// spaced and unspaced names mapping to the same column, so the last non-blank value wins. An
    /// unmapped name writes nothing.
    /// </summary>
    private static async Task SlcmGetFormData(IWorksheet worksheet, NormalizedControls data, int rowNumber, string moduleName, string fieldName, IFormFieldValueService formFieldValueService)
    {
        // Retrieve a list of FormFieldValues applied to the provided control
        var fieldValues = await formFieldValueService.GetFormFieldValuesByName(data.Control.Item1, moduleName, fieldName);

        var fieldPositions = new Dictionary<string, string>
        {
            { "Application Layer", "M" },
            { "ApplicationLayer", "M" },
            { "Database Layer", "N" },
            { "DatabaseLayer", "N" },
            { "Operating System Layer", "O" },
            { "OperatingSystemLayer", "O" },
            { "Frequency", "R" }
        };

        // Iterate through form field values and update the Excel cell
        foreach (var value in fieldValues)
        {
            if (!string.IsNullOrWhiteSpace(value.Data) && fieldPositions.TryGetValue(fieldName.Trim(), out string column))
            {
                worksheet[$"{column}{rowNumber}"].Text = value.Data;
            }
        }
    }

    /// <summary>
    /// Replaces each "{{ insert: param, Name }}" tag with that parameter's value for the given
    /// implementation. Tags with no matching parameter stay in the text, and when two parameters
    /// share a name, the first one replaces the tag.
    /// </summary>
    private async Task<string> SlcmGetParameters(string description, int id)
    {
        var parameters = await _dataRepository.Read<Parameters>()
                                       .Where(x => x.ControlImplementationId == id)
                                       .ToListAsync();

        var updatedDescription = description;

        foreach (var param in parameters)
        {
            var parameterTag = "{{ insert: param, " + param.Name + " }}";
            updatedDescription = updatedDescription.Replace(parameterTag, param.Value);
        }

        return updatedDescription;
    }

    private static string SlcmGetResponsibility(string responsibility, string implementationStatus)
    {
        if (implementationStatus == "Not Applicable")
        {
            return "";
        }

        if (responsibility is not null && responsibility.Contains("System Specific"))
        {
            return "System-Specific";
        }

        return responsibility switch
        {
            "Common" => "Common",
            "Hybrid" => "Hybrid",
            "Shared" => "Hybrid",
            "Customer" => "System-Specific",
            "System-Specific" => "System-Specific",
            _ => "Common" // If this is blank we need to Rev-4 format as this format is needed for SLCM.  This should cover both instances.
        };
    }

    /// <summary>
    /// Fills parameter tags in the control description in a fixed order: the security control's
    /// parameter texts first, then the implementation's values. Where both define the same tag, the
    /// control text wins. Objective placeholder tags are then removed, and FormatDescription adds
    /// the line breaks.
    /// </summary>
    private async Task<string> SlcmGetParametersAndObjectives(string description, int controlImplementationId, int securityControlId)
    {
        var updatedDescription = description;
        var params1 = await _dataRepository.Read<ControlParameter>()
            .Where(x => x.SecurityControlId == securityControlId)
            .ToListAsync();

        foreach (var param in params1)
        {
            var parameterTag = "{{ insert: param, " + param.ParameterId + " }}";
            updatedDescription = updatedDescription.Replace(parameterTag, param.Text);

        }

        var parameters = await _dataRepository.Read<atlas.Models.Parameters>()
                                        .Where(x => x.ControlImplementationId == controlImplementationId)
                                        .ToListAsync();

        foreach (var param in parameters)
        {
            var parameterTag = "{{ insert: param, " + param.Name + " }}";
            updatedDescription = updatedDescription.Replace(parameterTag, param.Value);

        }

        var objectives = await _dataRepository.Read<ControlObjective>()
            .Where(x => x.SecurityControlId == securityControlId)
            .ToListAsync();

        // For an objective named "ac-2.a", both "{{ac-2}}" and "{{ac-2.a}}" are removed. A name
        // with no period also removes any "{{}}".
        foreach (var objective in objectives)
        {
            var currentString = ReturnObjectiveValue(objective.Name);
            updatedDescription = updatedDescription.Replace("{{" + currentString + "}}", string.Empty);
            var tag = "{{" + objective.Name + "}}";
            updatedDescription = updatedDescription.Replace(tag, string.Empty);
        }

        return FormatDescription(updatedDescription);
    }

    /// <summary>
    /// Returns the part of the name before its first period, or an empty string for a null name or
    /// one without a period.
    /// </summary>
    private static string ReturnObjectiveValue(string? objName)
    {
        if (objName == null)
        {
            return string.Empty;
        }

        var periodIndex = objName.IndexOf('.');
        return periodIndex >= 0 ? objName[..periodIndex] : string.Empty;
    }
    private static string FormatDescription(string description)
    {
        var referenceStr = description;
        // Adds a CRLF after every colon and every "; and", so "shall: x; and y" becomes
        // "shall:\r\n x; and\r\n y". A match that takes over 100 ms throws
        // RegexMatchTimeoutException.
        referenceStr = System.Text.RegularExpressions.Regex.Replace(referenceStr, "(:|; and)", "$1\r\n", System.Text.RegularExpressions.RegexOptions.None, TimeSpan.FromMilliseconds(100));

        // Every hyphen in the text is then removed, so "AC-2" becomes "AC2".
        if (referenceStr.Contains('-'))
        {
            referenceStr = referenceStr.Replace("-", string.Empty);
        }

        return referenceStr;
    }
    /// <summary>
    /// Here status is the mapped implementation status. The checks run in order: Hybrid and Shared
    /// map to Enclave; an exact Inherited responsibility, or any containing Provider, maps to
    /// Component; any containing Customer maps to DoD; everything else gives an empty string.
    /// </summary>
    private static string Slcmccp(string responsibility, string status)
    {

        // Responsibility, what sets this one, hybrid maps to Enclave as we provide the responsibility, has the system specific part.
        // Shared: control responsibility is shared between the system and the component
        // Common: control is enabled by the component, no responsibility by the system.

        if (!status.Contains(Inherited))
        {
            return "";
        }

        if (responsibility == "Hybrid")
        {
            return "Enclave";
        }

        if (responsibility == "Shared")
        {
            return "Enclave";
        }

        if (responsibility == Inherited)
        {
            return "Component";
        }

        if (responsibility.Contains("Provider"))
        {
            return "Component";
        }

        if (responsibility.Contains("Customer"))
        {
            return "DoD";
        }

        return "";
    }

    /// <summary>
    /// Builds the objective list for column K. securityCtlId selects the control's objectives, and
    /// impId selects the implementation objectives, whose responsibility text is appended after
    /// each matching objective.
    /// </summary>
    private async Task<string> SlcmObjectives(int securityCtlId, int impId)
    {
        var objectives = await _dataRepository.Read<ControlObjective>()
            .Where(x => x.SecurityControlId == securityCtlId)
            .ToListAsync();

        var impOs = await _dataRepository.Read<ImplementationObjectives>()
            .Where(x => x.SecurityControlId == impId)
            .ToListAsync();

        var objs = new List<ControlObjective>();
        var ccis = new List<ControlObjective>();
        var implementationObjectives = new List<ImplementationObjectives>();
        var objectivesString = "";

        // Separate the NIST controls from the DoD CCIs
        foreach (var obj in objectives)
        {
            // Names containing "CCI-" are CCIs, and all others are objectives. Each list keeps the
            // order of the query result.
            if (obj.Name.Contains("CCI-"))
            {
                ccis.Add(obj);
            }
            else
            {
                objs.Add(obj);
            }
        }

        foreach (var obj in impOs)
        {
            implementationObjectives.Add(obj);
        }

        // Scenario where we have ccis and objs
        if (objs.Count > 0 && ccis.Count > 0)
        {
            // When both kinds exist, the i-th objective is paired with the i-th CCI by position,
            // and CCIs beyond the objective count are left out. Entries are appended with no
            // separator between them: objectives a and b with CCI-1 give "a, CCI-1b" when no
            // responsibilities match.
            for (var i = 0; i < objs.Count; i++)
            {
                var obj = objs[i];
                objectivesString += obj.Name;

                if (i < ccis.Count)
                {
                    objectivesString = objectivesString + ", " + ccis[i].Name;
                }

                var target = SlcmFindImplementationObjective(obj.Id, implementationObjectives);
                if (target != null)
                {
                    objectivesString = objectivesString + ", " + target.Responsibility;
                }
            }
        }
        else
        {
            // Scenario where we don't have ccis, happens with 800-53 Rev4
            foreach (var obj in objs)
            {
                // This branch is reached when either list is empty and writes only objectives, so
                // a control with CCIs alone gives an empty string.
                objectivesString += obj.Name;

                var target = SlcmFindImplementationObjective(obj.Id, implementationObjectives);
                if (target != null)
                {
                    objectivesString = objectivesString + ", " + target.Responsibility;
                }
            }
        }
        return objectivesString;
    }

    /// <summary>
    /// Returns the first implementation objective whose ObjectiveId equals the objective's id, or
    /// null when none matches.
    /// </summary>
    private static ImplementationObjectives? SlcmFindImplementationObjective(int id, List<ImplementationObjectives> impObjs)
    {
        return impObjs.FirstOrDefault(implementation => implementation.ObjectiveId == id);
    }

    /// <summary>
    /// True when the security control with this id has at least one CCI whose name contains "CCI-".
    /// </summary>
    private async Task<bool> SlcmObjectivesContainCcIs(int id)
    {
        // Get CCIs of the control whose name contains "CCI-".
        var p = await _dataRepository.Read<CCI>()
            .Where(x => x.SecurityControlId == id && x.Name.Contains("CCI-"))
            .ToListAsync();

        return p.Count > 0;
    }
}
