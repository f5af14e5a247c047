/*
 * Fills eMASS Excel templates with Syncfusion XlsIO: one export produces a ports, protocols and
 * services workbook, and another routine fills an architecture sheet in a workbook supplied by the
 * caller. EmassUSNPPSMExport opens a template, writes one row per port starting at row 4, and
 * calls MapBoundaries to put "Y" in each boundary column. It returns the saved workbook as a
 * FileStreamResult. SapAssessmentArchitecture fills header cells, then the hardware, software and
 * facility tables in that order. Each table grows by inserting rows past its template capacity, so
 * the later tables must take their start rows from the ones before. Empty required values are
 * flagged through AddCommentAndHighlightToCell.
 */
using Atlas.Application.Interfaces;
using atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using Microsoft.FeatureManagement;
using Syncfusion.XlsIO;
namespace atlas.Services;

public partial class EmassExportService : IEmassExportService
{
    /// <summary>
    /// Inserts a new row at index and fills it from one software inventory item, so rows already at
    /// or below index move down; the caller has to advance index for each item. Software Name,
    /// Version, Approval Status and Function are flagged with a comment and highlight when their
    /// cell ends up empty.
    /// </summary>
    public void MapSoftwareInventory(IWorksheet worksheet, int index, SoftwareInventory softwareInventory)
    {
        worksheet.InsertRow(index);
        // One message template serves every flagged field, and FIELDNAME is swapped for the field
        // label at each check. The asset number is the parent software asset id, or the parent
        // hardware asset id when that is null.
        string message =
            $"Software Inventory #{softwareInventory.Id} for asset #{softwareInventory.ParentSoftwareAssetId ?? softwareInventory.ParentHardwareAssetId} is missing data in the {FIELDNAME} field in RenlaRen.";
        worksheet.Range[$"B{index}"].Text = "Software";
        worksheet.Range[$"C{index}"].Text = softwareInventory.Name;
        // Column C gets the same Name, so the check on D below also covers C.
        worksheet.Range[$"D{index}"].Text = softwareInventory.Name;
        // The check reads the cell back instead of the property, so a null or empty Name both
        // count as missing.
        if (string.IsNullOrEmpty(worksheet.Range[$"D{index}"].Value))
        {
            AddCommentAndHighlightToCell(worksheet, $"D{index}",
                message.Replace(FIELDNAME, "Software Name"));
        }

        worksheet.Range[$"E{index}"].Text = softwareInventory.Version;
        if (string.IsNullOrEmpty(worksheet.Range[$"E{index}"].Value))
        {
            AddCommentAndHighlightToCell(worksheet, $"E{index}",
                message.Replace(FIELDNAME, "Version"));
        }

        worksheet.Range[$"Y{index}"].Text = softwareInventory.ApprovalStatus;
        if (string.IsNullOrEmpty(worksheet.Range[$"Y{index}"].Value))
        {
            AddCommentAndHighlightToCell(worksheet, $"Y{index}",
                message.Replace(FIELDNAME, "Approval Status"));
        }

        worksheet.Range[$"AH{index}"].Text = softwareInventory.Function;
        if (string.IsNullOrEmpty(worksheet.Range[$"AH{index}"].Value))
        {
            AddCommentAndHighlightToCell(worksheet, $"AH{index}",
                message.Replace(FIELDNAME, "Function"));
        }
    }

    /// <summary>
    /// Returns "N/A" for null, "Yes" for true and "No" for false.
    /// </summary>
    public static string NullableBoolToString(bool? value)
    {
        if (value == null)
        {
            return "N/A";
        }

        return value == true ? "Yes" : "No";
    }

    /// <summary>
    /// Draws an outline and inner grid lines across one row from column B to endColumn. For
    /// example, endColumn "AH" at index 7 affects B7:AH7.
    /// </summary>
    public void FormatHardwareSoftwareSheet(IWorksheet worksheet, int index, string endColumn)
    {
        worksheet.Range[$"B{index}:{endColumn}{index}"].BorderAround();
        worksheet.Range[$"B{index}:{endColumn}{index}"].BorderInside();
    }
    
     /// <summary>
    ///     Export Ports, Protocols, and Services Data
    /// </summary>
    public async Task<FileStreamResult> EmassUSNPPSMExport(security_plans ssp,
        IEnumerable<PortsProtocolsViewModel> ports, FileMetaData fileMetaData,
        CancellationToken cancellationToken = default)
    {
        // The workbook is built on a separate task. The token only stops the work if it is already
        // cancelled before the task starts; it is not checked inside the loop.
        var result = await Task.Factory.StartNew(() =>
        {
            using var excelEngine = new ExcelEngine();
            // Instantiate the application object
            var excel = excelEngine.Excel;
            excel.DefaultVersion = ExcelVersion.Xlsx;
            //Read the source excel file 
            using var templateStream =
                new FileStream("Resources/eMASS/ExcelTemplates/USN-PPSM_Template.xlsx", FileMode.Open,
                    FileAccess.Read);
            // The template path is relative, so it resolves against the process's current working
            // directory.
            var workbook = excel.Workbooks.Open(templateStream);
            var worksheet = workbook.Worksheets[0];

            // The tracking id goes in the sheet header. Port rows begin lower down, at row 4.
            worksheet.Range["F1"].Text = ssp.TrackingId.ToString();
            // Maps each boundary label to the column that takes its "Y" mark, R through AG. A
            // label in port.Boundaries only matches if it is textually identical to a key here.
            var boundaryColumn = new Dictionary<string, string>
            {
                { "1. Ext to DoD GW (In)", "R" },
                { "2. DoD GW to Ext (Out)", "S" },
                {
                    "3. DoD GW to DoD DMZ or RDTE (In)", "T"
                },
                {
                    "4. DoD DMZ or RDTE to DoD GW (Out)", "U"
                },
                {
                    "5. DoD GW to DISN (In)", "V"
                },
                {
                    "6. DISN to DoD GW (Out)", "W"
                },
                {
                    "7. DISN to Enclave GW (In)", "X"
                },
                {
                    "8. Enclave GW to DISN (Out)", "Y"
                },
                {
                    "9. Enclave GW to Enclave DMZ (In)", "Z"
                },
                {
                    "10. Enclave DMZ to Enclave GW (Out)", "AA"
                },
                {
                    "11. Enclave GW to Enclave (In)", "AB"
                },
                {
                    "12. Enclave to Enclave GW (Out)", "AC"
                },
                {
                    "13. Ext ISP to Enclave GW (In)", "AD"
                },
                {
                    "14. Enclave GW to Ext ISP (Out)", "AE"
                },
                {
                    "15. Multiple AO E2E Tunnel", "AF"
                },
                {
                    "16. Single AO E2E Tunnel", "AG"
                }
            };
            var index = 4;
            foreach (var port in ports)
            {
                // System-level values from the plan repeat on every port row. Column G is not
                // written.
                worksheet.Range[$"A{index}"].Text = ssp.SystemName;
                worksheet.Range[$"B{index}"].Text = ssp.Version;
                worksheet.Range[$"C{index}"].Text = port.Purpose;
                worksheet.Range[$"D{index}"].Text = ssp.NetworkEnvironment;
                worksheet.Range[$"E{index}"].Text = port.IpAddress;
                worksheet.Range[$"F{index}"].Text = port.PerimeterIp;
                worksheet.Range[$"H{index}"].Text = ssp.Confidentiality;
                worksheet.Range[$"I{index}"].Text = ssp.Integrity;
                worksheet.Range[$"J{index}"].Text = ssp.Availability;
                worksheet.Range[$"K{index}"].Text = ssp.AuthorizationTerminationDate.ToString();
                worksheet.Range[$"L{index}"].Text = ssp.DitprId;
                worksheet.Range[$"M{index}"].Text = port.Application;
                worksheet.Range[$"N{index}"].Text = port.IpProtocol;
                worksheet.Range[$"O{index}"].Text = port.PortService;
                worksheet.Range[$"P{index}"].Text = port.StartPort.ToString();
                worksheet.Range[$"Q{index}"].Text = port.EndPort.ToString();
                worksheet.Range[$"AH{index}"].Text = port.SourceIpAddress;
                worksheet.Range[$"AI{index}"].Text = port.DestinationIpAddress;
                var boundaries = port.Boundaries;
                // MapBoundaries is skipped for a port with no boundaries, which leaves all of that
                // row's boundary columns as the template had them.
                if (boundaries.Any())
                {
                    MapBoundaries(worksheet, index, boundaries, boundaryColumn);
                }

                index++;
            }

            // Create a new memory stream to save the modified workbook
            var stream = new MemoryStream();
            workbook.SaveAs(stream);
            // Rewinds the stream so the response reads the saved file from its first byte instead
            // of from the end.
            stream.Position = 0;
            // The system name is cleaned before it goes into the download file name. The name also
            // carries the overall categorization and the current UTC date as yyyyMMdd.
            var ssn = _fileStorageService.RemoveIllegalCharacters(ssp.SystemName, cancellationToken);
            // Return the output file as a FileStreamResult
            FileStreamResult xlsResult = new(stream, "application/excel")
            {
                FileDownloadName =
                    $"eMASS_{ssp.OverallCategorization}_-_{ssn}_USN_PPSM_Export_{DateTime.UtcNow:yyyyMMdd}.xlsx"
            };
            // Only the workbook is closed here, and the memory stream stays open for the
            // FileStreamResult to send. The template stream and engine are disposed when the
            // lambda returns.
            workbook.Close();
            return xlsResult;
        }, cancellationToken);
        return result;
    }
    
    /// <summary>
    /// Writes "Y" into the row's column for each boundary label, using the supplied label-to-column
    /// map.
    /// </summary>
    public void MapBoundaries(IWorksheet worksheet, int index,
        IEnumerable<string> boundaries, Dictionary<string, string> boundaryColumns)
    {
        foreach (var boundary in boundaries)
        {
            try
            {
                // An unknown label fails the dictionary lookup. The empty catch absorbs that, so
                // the label leaves no mark and the remaining labels are still processed.
                worksheet.Range[boundaryColumns[boundary] + index.ToString()].Text = "Y";
            }
            catch (Exception)
            {
            }
        }
    }
    
    /// <summary>
    /// Fills the architecture worksheet with the header cells, then the hardware table from row 11,
    /// the software table from row 24 and the facility table from row 36. Each table holds 9, 9 and
    /// 6 rows in the template. Rows inserted for one table push the next table's start row down, so
    /// the three sections must run in this order.
    /// </summary>
    public void SapAssessmentArchitecture(IWorkbook workbook, IWorksheet worksheet, SecurityPlanAggregateResult data,
        IStyle normalStyle)
    {
        // Collects the plan's facility and every asset's facility. Duplicate ids are harmless
        // because they are only used in a Contains filter.
        var listOfFacilities = new List<int>();
        if (data.SecurityPlan.FacilityId.HasValue)
        {
            listOfFacilities.Add(data.SecurityPlan.FacilityId.Value);
        }

        foreach (var asset in data.Assets)
        {
            if (asset.FacilityId.HasValue)
            {
                listOfFacilities.Add(asset.FacilityId.Value);
            }
        }

        var cloudHostedFacilities = _dataRepository.Read<facilities>().Where(x => listOfFacilities.Contains(x.Id))
            .Distinct().ToList();
        // Only custom field rows belonging to this plan with moduleId 16 are read. If a field name
        // repeats, the loop below keeps the last value seen.
        var customFieldData = _dataRepository.Read<customFieldsData>()
            .Where(y => y.parentId == data.SecurityPlan.Id && y.moduleId == 16).ToList();
        var rmfEffortString = "";
        var environmentString = "";

        foreach (var cpu in customFieldData)
        {
            if (cpu.fieldName == "RMF Effort")
            {
                rmfEffortString = cpu.fieldValue;
            }

            if (cpu.fieldName == "Environment Type")
            {
                environmentString = cpu.fieldValue;
            }
        }

        worksheet.Range["C4"].Text = data.SecurityPlan.SystemName;
        worksheet.Range["C4"].CellStyle = normalStyle;
        worksheet.Range["G4"].Text = data.SecurityPlan.OtherIdentifier;
        worksheet.Range["G4"].CellStyle = normalStyle;
        // When the eMASS id converts to empty text, the cell is flagged so the user fills it in.
        worksheet.Range["I4"].Text = data.SecurityPlan.EmassId.ToString();
        worksheet.Range["I4"].CellStyle = normalStyle;
        if (string.IsNullOrEmpty(worksheet.Range["I4"].Text))
        {
            AddCommentAndHighlightToCell(worksheet, "I4", "Please enter eMASS ID.");
        }

        worksheet.Range["C5"].Text = rmfEffortString;
        worksheet.Range["C5"].CellStyle = normalStyle;
        // Only the exact value "Lab" gives "Yes". Any other value, or an absent field, gives "No".
        worksheet.Range["C6"].Text = environmentString == "Lab" ? "Yes" : "No";
        worksheet.Range["C6"].CellStyle = normalStyle;
        var hardwareAssets = data.Assets.Where(x => x.AssetCategory == "Hardware").ToList();
        var hardwareStartRow = 11;
        var cloudHostedStartRow = 24;
        var hardwareAdd = 11;
        var addedRowsToHardware = 0;
        // BlankCells is applied to the template's hardware rows 11–19 (B–F), software rows 24–32
        // (B–E) and cell G36 before any data is written.
        BlankCells(worksheet, hardwareStartRow, 19, "B", "C", "D", "E", "F");
        BlankCells(worksheet, cloudHostedStartRow, 32, "B", "C", "D", "E");
        BlankCells(worksheet, 36, 36, "G");
        // Rows past the template's nine are inserted at row 11. For example, 12 hardware assets
        // insert 3 rows, fill rows 11–22 and leave hardwareStartRow at 23.
        if (hardwareAssets.Count() > 9)
        {
            addedRowsToHardware = hardwareAssets.Count() - 9;
            worksheet.InsertRow(hardwareStartRow, addedRowsToHardware);
        }

        if (hardwareAssets.Count() > 0)
        {
            foreach (var asset in hardwareAssets)
            {
                worksheet.Range["B" + hardwareStartRow.ToString()].Text = asset.Name;
                worksheet.Range["C" + hardwareStartRow.ToString()].Text =
                    asset.Manufacturer == null ? "" : asset.Manufacturer;
                worksheet.Range["C" + hardwareStartRow.ToString()].CellStyle = normalStyle;
                if (string.IsNullOrEmpty(worksheet.Range[$"C{hardwareStartRow}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"C{hardwareStartRow}",
                        "Asset " + asset.Name + " is missing Manufacturer.");
                }

                worksheet.Range["D" + hardwareStartRow.ToString()].Text = asset.Model;
                worksheet.Range["D" + hardwareStartRow.ToString()].CellStyle = normalStyle;
                if (string.IsNullOrEmpty(worksheet.Range[$"D{hardwareStartRow}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"D{hardwareStartRow}",
                        "Asset " + asset.Name + " is missing Model.");
                }

                worksheet.Range["E" + hardwareStartRow.ToString()].Text = asset.OSVersion == null ? "" : asset.OSVersion;
                worksheet.Range["E" + hardwareStartRow.ToString()].CellStyle = normalStyle;
                if (string.IsNullOrEmpty(worksheet.Range[$"E{hardwareStartRow}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"E{hardwareStartRow}",
                        "Asset " + asset.Name + " is missing OS Version.");
                }

                worksheet.Range["F" + hardwareStartRow.ToString() + ":I" + hardwareStartRow.ToString()].Merge();
                worksheet.Range["F" + hardwareStartRow.ToString()].Text =
                    asset.Description == null ? "" : StripHtml(asset.Description);
                worksheet.Range["F" + hardwareStartRow.ToString() + ":I" + hardwareStartRow.ToString()].CellStyle =
                    normalStyle;
                if (string.IsNullOrEmpty(worksheet.Range[$"F{hardwareStartRow}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"F{hardwareStartRow}",
                        "Asset " + asset.Name + " is missing Description.");
                }

                hardwareStartRow++;
            }

            // hardwareAdd still holds the first hardware row, 11, so the medium outline covers
            // exactly the rows that were written.
            var hardwareBoxRange = worksheet.Range[$"B{hardwareAdd}:I{hardwareStartRow - 1}"];

            hardwareBoxRange.BorderAround(ExcelLineStyle.Medium);
        }

        var softwareAssets = data.Assets.Where(x => x.AssetCategory == "Software").ToList();
        var softwareStartRow = 24;
        var addedRowsToSoftware = 0;
        // The software table only moves when hardware rows were inserted. Continuing the example,
        // hardwareStartRow 23 gives a start of 27, which is 24 plus the 3 inserted rows. With nine
        // or fewer hardware assets it stays at 24.
        if (addedRowsToHardware > 0)
        {
            cloudHostedStartRow = hardwareStartRow + 4;
            softwareStartRow = hardwareStartRow + 4;
        }

        // cloudHostedStartRow is the running row for software assets, while softwareStartRow keeps
        // the first row for the outline drawn after the loop.
        if (softwareAssets.Count() > 9)
        {
            addedRowsToSoftware = softwareAssets.Count() - 9;
            worksheet.InsertRow(cloudHostedStartRow, addedRowsToSoftware);
        }

        if (softwareAssets.Count() > 0)
        {
            foreach (var asset in softwareAssets)
            {
                worksheet.Range["B" + cloudHostedStartRow.ToString()].Text =
                    asset.SoftwareVendor == null ? "" : asset.SoftwareVendor;
                worksheet.Range["B" + cloudHostedStartRow.ToString()].CellStyle = normalStyle;
                if (string.IsNullOrEmpty(worksheet.Range[$"B{cloudHostedStartRow}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"B{cloudHostedStartRow}",
                        "Asset " + asset.Name + " is missing Software Vendor.");
                }

                worksheet.Range["C" + cloudHostedStartRow.ToString()].Text =
                    asset.SoftwareName == null ? "" : asset.SoftwareName;
                worksheet.Range["C" + cloudHostedStartRow.ToString()].CellStyle = normalStyle;
                if (string.IsNullOrEmpty(worksheet.Range[$"C{cloudHostedStartRow}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"C{cloudHostedStartRow}",
                        "Asset " + asset.Name + " is missing Software Name.");
                }

                worksheet.Range["D" + cloudHostedStartRow.ToString()].Text =
                    asset.SoftwareVersion == null ? "" : asset.SoftwareVersion;
                worksheet.Range["D" + cloudHostedStartRow.ToString()].CellStyle = normalStyle;
                if (string.IsNullOrEmpty(worksheet.Range[$"D{cloudHostedStartRow}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"D{cloudHostedStartRow}",
                        "Asset " + asset.Name + " is missing Software Version.");
                }

                worksheet.Range["E" + cloudHostedStartRow.ToString() + ":I" + cloudHostedStartRow].Merge();
                worksheet.Range["E" + cloudHostedStartRow.ToString()].Text =
                    asset.Description == null ? "" : StripHtml(asset.Description);
                worksheet.Range["E" + cloudHostedStartRow.ToString() + ":I" + cloudHostedStartRow].CellStyle =
                    normalStyle;
                if (string.IsNullOrEmpty(worksheet.Range[$"E{cloudHostedStartRow}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"E{cloudHostedStartRow}",
                        "Asset " + asset.Name + " is missing Description.");
                }

                cloudHostedStartRow++;
            }

            var softwareBoxRange = worksheet.Range[$"B{softwareStartRow}:I{cloudHostedStartRow - 1}"];

            softwareBoxRange.BorderAround(ExcelLineStyle.Medium);
        }

        var facilitiesStart = 36 + addedRowsToHardware;
        var facilitiesStart2 = 36 + addedRowsToHardware;
        var addedRowsToFacilities = 0;
        // The facility table starts at template row 36, shifted down by any inserted hardware
        // rows. If software rows were inserted, it starts 3 rows after the last software row.
        // Inserted hardware rows alone move it down by their count.
        if (addedRowsToSoftware > 0)
        {
            facilitiesStart = cloudHostedStartRow + 3;
            facilitiesStart2 = cloudHostedStartRow + 3;
        }

        // For example, with no hardware insertions and 12 software assets filling rows 24–35, the
        // facility table starts at 39. Eight facilities then insert 2 rows there and fill rows
        // 39–46.
        if (cloudHostedFacilities.Count() > 6)
        {
            addedRowsToFacilities = cloudHostedFacilities.Count() - 6;
            worksheet.InsertRow(facilitiesStart, addedRowsToFacilities);
        }

        if (cloudHostedFacilities.Count() > 0)
        {
            foreach (var asset in cloudHostedFacilities)
            {
                worksheet.Range["G" + facilitiesStart.ToString() + ":H" + facilitiesStart.ToString()].Merge();
                // The address is built from four facility fields joined with commas. Null parts
                // leave empty slots between the commas.
                worksheet.Range["G" + facilitiesStart.ToString()].Text =
                    $"{asset.Address}, {asset.City}, {asset.State}, {asset.ZipCode}";
                worksheet.Range["G" + facilitiesStart.ToString() + ":H" + facilitiesStart.ToString()].CellStyle =
                    normalStyle;
                if (string.IsNullOrEmpty(worksheet.Range[$"G{facilitiesStart}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"G{facilitiesStart}",
                        "Facility " + asset.Name + " is missing Address.");
                }

                // Every facility row gets the same plan-level environment type, not a value stored
                // on the facility.
                worksheet.Range["I" + facilitiesStart.ToString()].Text = environmentString;
                worksheet.Range["I" + facilitiesStart.ToString()].CellStyle = normalStyle;
                facilitiesStart++;
            }

            worksheet.Range["G" + facilitiesStart2.ToString() + ":I" + (facilitiesStart - 1)].CellStyle = normalStyle;
            var facilityBox1 = worksheet.Range["B" + facilitiesStart2.ToString() + ":D" + (facilitiesStart - 1)];
            facilityBox1.BorderAround(ExcelLineStyle.Medium);
            // Columns B–D get an outline and E–F are merged across all facility rows, so those
            // blocks match the number of facilities written.
            worksheet.Range["E" + facilitiesStart2.ToString() + ":F" + (facilitiesStart - 1).ToString()].Merge();
            var facilityBox2 = worksheet.Range["E" + facilitiesStart2.ToString() + ":F" + (facilitiesStart - 1)];
            facilityBox2.BorderAround(ExcelLineStyle.Medium);
            IRange facilityBox3;
            if (addedRowsToFacilities > 0)
            {
                facilityBox3 = worksheet.Range["G" + facilitiesStart2.ToString() + ":I" + (facilitiesStart - 1)];
            }
            else
            {
                facilityBox3 = worksheet.Range[$"G{facilitiesStart2}:I{facilitiesStart2 + 5}"];
            }

            facilityBox3.BorderAround(ExcelLineStyle.Medium);
        }
    }
}
