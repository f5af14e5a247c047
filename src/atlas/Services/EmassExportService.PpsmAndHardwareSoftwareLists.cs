using atlas.Models;
using Atlas;
using Atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Concurrent;
using Syncfusion.XlsIO;
using ExcelVersion = Syncfusion.XlsIO.ExcelVersion;
using Asp.Versioning;
using Syncfusion.Drawing;
using Microsoft.AspNetCore.Identity;
using atlas.ViewModels;

namespace atlas.Services
{
    public partial class EmassExportService : IEmassExportService
    {
        //PPSM
        public async Task<FileStreamResult> EmassPPSMExport(
            security_plans ssp,
            IEnumerable<PortsProtocolsViewModel> ports,
            FileMetaData fileMetaData,
            CancellationToken cancellationToken = default)
        {
            // The workbook is built synchronously on a thread-pool task, so the user lookups
            // inside it wait on .Result instead of being awaited.
            var ppsmExport = await Task.Factory.StartNew(() =>
            {
                string path = "Resources/eMASS/ExcelTemplates/EMASS_PPSM_Boundaries_Information_Template.xlsx";
                using (ExcelEngine excelEngine = new ExcelEngine())
                {
                    // Create a new Excel application
                    IApplication application = excelEngine.Excel;

                    //Set the a version to support Excel files.
                    application.DefaultVersion = ExcelVersion.Xlsx;
                    //Instantiate the existing Excel file stream.
                    using (FileStream excelStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        //Open existing Excel file as workbook.
                        IWorkbook workbook = application.Workbooks.Open(excelStream);
                        //Reference the first worksheet.
                        IWorksheet worksheet = workbook.Worksheets[0];

                        //Fill in header information
                        //Get the current user
                        var currentuser = _userService.GetUserByUserName(_requestContext.UserName, cancellationToken).Result;

                        //Get the Owner information for eMASS
                        var isOwnerFound = !string.IsNullOrEmpty(ssp.SystemOwnerId);
                        // An empty or null SystemOwnerId skips the lookup, and all four owner
                        // cells (C4, F4, F5, F6) get the same highlight and comment so that each
                        // one shows the gap.
                        if (isOwnerFound)
                        {
                            // The owner cells C4 and F4 hold the same full name; F5 and F6 add the
                            // phone and email from the same lookup.
                            var systemOwner = _userService.GetUserById(ssp.SystemOwnerId, cancellationToken).Result;
                            worksheet.Range["C4"].Text = systemOwner.FullName;
                            worksheet.Range["F4"].Text = systemOwner.FullName;
                            worksheet.Range["F5"].Text = GetPhoneNumber(systemOwner);
                            worksheet.Range["F6"].Text = systemOwner.Email;
                        }
                        else
                        {
                            var emptySystemOwnerErrorMessage = $"There is no system owner selected under the Stakeholders and Users tab for SSP #{ssp.Id} in RenlaRen.";
                            AddCommentAndHighlightToCell(worksheet, "C4", emptySystemOwnerErrorMessage);
                            AddCommentAndHighlightToCell(worksheet, "F4", emptySystemOwnerErrorMessage);
                            AddCommentAndHighlightToCell(worksheet, "F5", emptySystemOwnerErrorMessage);
                            AddCommentAndHighlightToCell(worksheet, "F6", emptySystemOwnerErrorMessage);
                        }

                        //Set rest of the SSP information
                        worksheet.Range["C2"].Text = DateTime.UtcNow.ToShortDateString(); //Set the date
                        // The prepared-by cell uses the user making the request, not the plan
                        // owner.
                        worksheet.Range["C3"].Text = $"{currentuser.FirstName} {currentuser.LastName}";//Set prepared by
                        worksheet.Range["C5"].Text = ssp.SystemName;//Set the system name
                        worksheet.Range["C6"].Text = ssp.EmassId.ToString(); //eMASS ID
                        worksheet.Range["C7"].Text = ssp.DitprId;//DITPR ID
                        worksheet.Range["F7"].Text = ssp.Version;//Version
                        // The last-updated-by name comes from a second user lookup by id. Its
                        // result is used directly, with no owner-style fallback.
                        worksheet.Range["I5"].Text = _userService.GetUserById(ssp.LastUpdatedById, cancellationToken).Result.FullName; //LastUpadatedbyId lookup username
                        worksheet.Range["I4"].Text = ssp.DateLastUpdated.ToString();//Last Updated

                        //Start adding entries from 9 row
                        var row = 9;
                        // Super set of assets (can be narrowed down further with filters)
                        var allAssets = _dataRepository.Read<assets>();
                        // Parent Ids
                        var parentIds = ports
                          .Where(p => p.ParentModule == nameof(assets))
                          .Select(p => p.ParentId)
                          .ToList();

                        // Only hardware assets that some port points at are kept. Any other parent
                        // category leaves the asset null in the loop.
                        var assetList = allAssets
                          .Where(a => parentIds.Contains(a.Id) && a.AssetCategory == "Hardware")
                          .ToList();

                        foreach (var port in ports)
                        {
                            // Ports whose parent is not an asset, or whose asset is not hardware,
                            // still get a row. They just skip the FQDN step.
                            if (parentIds.Contains(port.ParentId) && port.ParentModule == nameof(assets))
                            {
                                // This is null when the parent asset exists but is not in the
                                // hardware list, so the null check below is needed.
                                var asset = assetList.FirstOrDefault(a => a.Id == port.ParentId && a.AssetCategory == "Hardware");

                                if (asset != null)
                                {
                                    //HTTPS FQDN
                                    worksheet.Range["G" + row].Text = asset.FQDN;

                                    //If the cell is empty, then fire up a comment error message
                                    if (string.IsNullOrEmpty(worksheet.Range[$"G{row}"].Text))
                                    {
                                        AddCommentAndHighlightToCell(worksheet, $"F{row}", $"Asset #{asset.Id} has no FQDN entered on the .");
                                    }
                                }
                            }

                            //Even split - title row
                            worksheet.Range["A" + row].Text = port.UUID;
                            worksheet.Range["B" + row].Text = port.ConnectionType;
                            worksheet.Range["C" + row].Text = port.Application;

                            //Start port or the port range
                            if (port.EndPort != port.StartPort && port.EndPort > port.StartPort)
                            {
                                //If start port and end port contains different port numbers, then set the range (use Start port - endport) - (80 - 8080)
                                worksheet.Range["F" + row].Text = $"{port.StartPort} - {port.EndPort}";
                            }
                            else
                            {
                                worksheet.Range["F" + row].Text = port.StartPort.ToString();
                            }
                            worksheet.Range["D" + row].Text = port.Protocol;
                            worksheet.Range["E" + row].Text = port.Service;
                            
                            //It should always have the C&A boundary selected
                            if (port.Boundaries.Any())
                            {
                                // Aggregate throws on an empty sequence, so the Any check must
                                // stay in front of it. Two boundaries "A" and "B" become "A;\nB",
                                // one per line in the cell.
                                worksheet.Range["G" + row].Text = port.Boundaries.Aggregate((i, j) => i + ";\n" + j);
                            }
                            else
                            {
                                // With no boundaries, the G cell is left for a highlight and
                                // comment naming the port's service.
                                AddCommentAndHighlightToCell(worksheet, $"G{row}", $"No boundaries selected for {port.Service}.");
                            }
                            
                            worksheet.Range["H" + row].Text = port.SourceName;
                            worksheet.Range["I" + row].Text = port.SourceLocation;
                            worksheet.Range["J" + row].Text = port.SourceIpAddress;
                            worksheet.Range["K" + row].Text = port.SourceFQDN;
                            worksheet.Range["L" + row].Text = port.ConnectionLogicalSource;
                            worksheet.Range["M" + row].Text = port.DestinationName;
                            worksheet.Range["N" + row].Text = port.DestinationLocation;
                            worksheet.Range["O" + row].Text = port.DestinationIpAddress;
                            worksheet.Range["P" + row].Text = port.DestinationFQDN;
                            worksheet.Range["Q" + row].Text = port.ConnectionLogicalDestination;
                            worksheet.Range["R" + row].Text = port.VPN ? "Yes" : "No";
                            worksheet.Range["S" + row].Text = port.VPNType;
                            worksheet.Range["T" + row].Text = port.Purpose;

                            //Update the row fonts and other parameters
                            worksheet.Range[$"A{row}:T{row}"].AutofitRows();
                            // A border is drawn only on rows after 32. Rows 9 through 32 keep
                            // whatever borders the template has.
                            if (row > 32)
                                worksheet.Range[$"A{row}:T{row}"].BorderAround(ExcelLineStyle.Thin);
                            row++;
                        }

                        // Save the document to an in-memory stream
                        var stream = new System.IO.MemoryStream();
                        workbook.SaveAs(stream);
                        // The stream is rewound after saving so the download is read from the
                        // first byte.
                        stream.Position = 0;

                        // Remove illegal characters from the system name before using it
                        string systemName = _fileStorageService.RemoveIllegalCharacters(ssp.SystemName, cancellationToken);
                        // The download name joins the categorization, the cleaned system name and
                        // the UTC date, for example eMASS_Moderate_-_Sys_PPSM_Export_20240101.xlsx
                        // for those inputs.
                        FileStreamResult result = new(stream, "application/excel")
                        {
                            FileDownloadName = $"eMASS_{ssp.OverallCategorization}_-_{systemName}_PPSM_Export_{DateTime.UtcNow:yyyyMMdd}.xlsx"
                        };

                        //Close the reference
                        workbook.Close();
                        return result;
                    }
                }
            }, cancellationToken);

            // The awaited task already holds the finished FileStreamResult, so the caller gets the
            // stream itself and not a nested task.
            return ppsmExport;
        }

        public async Task<FileStreamResult> ExportEmassHwSwListExport(security_plans sp, IEnumerable<assets> assetList, FileMetaData fileMetaData, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                //Start excel engine
                using ExcelEngine excelEngine = new();
                var currentuser = await _userService.GetUserByUserName(_requestContext.UserName);
                IApplication application = excelEngine.Excel;
                application.DefaultVersion = ExcelVersion.Xlsx;
                //HW/SW List
                string path = "Resources/eMASS/ExcelTemplates/EMASS_HW-SW-_Template.xlsm";
                await using FileStream inputStream = new(path, FileMode.Open, FileAccess.Read);
                //Open existing Excel file as workbook.
                IWorkbook workbook = application.Workbooks.Open(inputStream);

                atlasUser? systemOwner = null;
                string systemOwnerName = "";
                // With no owner id the owner cell is written as an empty string on both sheets and
                // is not flagged, unlike the PPSM export.
                if (sp.SystemOwnerId != null)
                {
                    systemOwner = await _userService.GetUserById(sp.SystemOwnerId, cancellationToken);
                    systemOwnerName = systemOwner.FullName;
                }

                //HW (Hardware & Virtual Assets)
                //Get the content worksheet which will be hidden and update the information
                IWorksheet hardwareSheet = workbook.Worksheets[0];
                // The date is set as a value and given a number format, so Excel treats it as a
                // date and shows it in dd-mmm-yyyy form.
                hardwareSheet.Range["C2"].Value = System.DateTime.UtcNow.ToShortDateString();
                hardwareSheet.Range["C2"].CellStyle.NumberFormat = "dd-mmm-yyyy";
                hardwareSheet.Range["C3"].Text = currentuser.LastName + ", " + currentuser.FirstName;
                hardwareSheet.Range["C4"].Text = systemOwnerName;
                hardwareSheet.Range["C5"].Text = sp.SystemName ?? "";
                hardwareSheet.Range["C6"].Text = sp.DitprId ?? "";

                //SW
                //Hold all software items
                var softwareItems = new ConcurrentDictionary<string, object>();
                //Hold all hardware rows index
                var hardwareRowIndex = new ConcurrentBag<int> { 8 };

                //Get the hardware and software that belongs to the assets in the list
                var hardwareAssetsIds = assetList.Select(a => a.Id).ToList();
                var allSoftwareInventoryItems = _dataRepository.Read<SoftwareInventory>().Where(x => hardwareAssetsIds.Contains(x.ParentHardwareAssetId));

                //Iterate over assets in the assets list
                foreach (var asset in assetList)
                {
                    // Every asset whose category is not exactly "Hardware" is handled as a
                    // software entry.
                    if (asset.AssetCategory == "Hardware")
                    {
                        //Software items belongs to the hardware
                        var softwareList = allSoftwareInventoryItems.Where(x=> x.ParentHardwareAssetId == asset.Id).OrderBy(x=> x.Name).ToList();
                        if (softwareList.Count != 0)
                        {
                            // Duplicates within one hardware asset's inventory are removed by
                            // SoftwareInventoryComparer before keying.
                            var distictSoftware = softwareList.Distinct(new SoftwareInventoryComparer());

                            //Iterate over software list and add it to the software item list
                            foreach (var software in distictSoftware)
                            {
                                //Software key
                                var key = software.Name + software.Version;
                                //Add software item to the item list, this will avoid duplicates
                                softwareItems[key] = software;
                            }
                        }

                        //Pop the row index and add the item back to the pile, we want a sucessive value
                        var hardwareIndex = hardwareRowIndex.Max();
                        hardwareRowIndex.Add(hardwareIndex + 1);

                        // Each hardware asset is inserted as its own row at the index taken from
                        // the bag, starting at row 8.
                        await MapHardwareAsset(hardwareSheet, hardwareIndex, asset);
                    }
                    else
                    {
                        //Software key
                        var key = (!string.IsNullOrEmpty(asset.SoftwareName) ? asset.SoftwareName : asset.Name) + asset.SoftwareVersion;

                        //Add software item to the item list, this will avoid duplicates,(The software that is part of another hardware list would be filtered may throw key already in the dictionary)
                        softwareItems.TryAdd(key, asset);
                    }
                }

                //SW
                //Get the content work sheet
                IWorksheet softwareSheet = workbook.Worksheets[1];
                softwareSheet.Range["C2"].Value = System.DateTime.UtcNow.ToShortDateString();
                softwareSheet.Range["C2"].CellStyle.NumberFormat = "dd-mmm-yyyy";
                softwareSheet.Range["C3"].Text = currentuser.LastName + ", " + currentuser.FirstName;
                softwareSheet.Range["C4"].Text = systemOwnerName;
                softwareSheet.Range["C5"].Text = sp.SystemName ?? "";
                softwareSheet.Range["C6"].Text = sp.DitprId ?? "";

                //Start from row 8
                var index = 8;
                // Rows are written in the dictionary's enumeration order, which is not sorted by
                // name or by insertion.
                foreach (var software in softwareItems.Select(x=>x.Value))
                {
                    //Cast to assets
                    if (software is assets assetObj)
                    {
                        // Software assets and inventory items share the sheet but are filled by
                        // different mappers. Anything that is neither type still uses up a
                        // formatted row.
                        MapSoftwareAsset(softwareSheet, index, assetObj);
                    }
                    else //Cast to software inventory
                    {
                        if (software is SoftwareInventory softwareObj)
                        {
                            MapSoftwareInventory(softwareSheet, index, softwareObj);
                        }
                    }

                    //Background color
                    //Asset version columns
                    FormatHardwareSoftwareSheet(softwareSheet, index, "M");

                    //Update index
                    index++;
                }

                //Active the hardware sheet and save it
                hardwareSheet.Activate();
                //Save the document to an in-memory stream
                var stream = new System.IO.MemoryStream();
                workbook.SaveAs(stream);
                stream.Position = 0;
                //Remove illegal characters from the system name
                string systemName = _fileStorageService.RemoveIllegalCharacters(sp.SystemName, cancellationToken);

                FileStreamResult result = new(stream, "application/excel")
                {
                    FileDownloadName = $"eMASS_{sp.OverallCategorization}_-_{systemName}_HW_SW_Export_{DateTime.UtcNow:yyyyMMdd}.xlsm"
                };
                //Position the stream to the beginning
                stream.Position = 0;
                workbook.Close();
                return result;
            }, cancellationToken);
        }

        /// <summary>
        /// Form-field lookups are awaited one after another per asset, up to six per hardware row.
        /// </summary>
        public async Task MapHardwareAsset(IWorksheet hardwareSheet, int index, assets asset)
        {
            //Enter hw comp
            //InsertRow will push the existing content
            hardwareSheet.InsertRow(index, 1);

            var area1 = hardwareSheet.Range[$"A{index}"];
            //Get Form field data
            var formfieldValues = await _formFieldValueService.GetFormFieldValuesByName(asset.Id, nameof(assets), "eMASSID");
            // Only the first form-field value is used. When none exists the cell is written as an
            // empty string.
            var formField = formfieldValues.FirstOrDefault();
            //Update the range
            area1.Text = formField?.Data ?? "";

            hardwareSheet.Range[$"B{index}"].Text = asset.AssetType;
            // FQDN is preferred and Name is the fallback. The row is flagged only when both are
            // empty.
            hardwareSheet.Range[$"C{index}"].Text = !string.IsNullOrEmpty(asset.FQDN) ? asset.FQDN : asset.Name;

            //GEt the keyvalue
            var rangeKeyValue = hardwareSheet.Range[$"C{index}"].Value;
            //if empty add error comment
            if (string.IsNullOrEmpty(rangeKeyValue))
            {
                AddCommentAndHighlightToCell(hardwareSheet, $"C{index}", $"Asset #{asset.Id} is missing data in the Asset Name field.");
            }

            var area2 = hardwareSheet.Range[$"D{index}"];
            //Get Form field data
            var formfieldValues2 = await _formFieldValueService.GetFormFieldValuesByName(asset.Id, nameof(assets), "nickname");
            var formField2 = formfieldValues2.FirstOrDefault();
            //Update the range
            area2.Text = formField2?.Data ?? "";

            hardwareSheet.Range[$"E{index}"].Text = asset.IPAddress;
            // The Yes/No is based on the string "True", so any other rendering, including an empty
            // one, gives "No".
            hardwareSheet.Range[$"F{index}"].Text = asset.bPublicFacing.ToString() == "True" ? "Yes" : "No";


            // The public-facing FQDN, IP and URL cells (G to I) are filled only for public-facing
            // assets. Otherwise they stay blank and are not flagged.
            if (asset.bPublicFacing.ToString() == "True")
            {
                var area3 = hardwareSheet.Range[$"G{index}"];
                //Get Form field data
                var formfieldValues3 = await _formFieldValueService.GetFormFieldValuesByName(asset.Id, nameof(assets), "PublicFacingFQDN");
                var formField3 = formfieldValues3.FirstOrDefault();
                //Update the range
                area3.Text = formField3?.Data ?? "";


                var area4 = hardwareSheet.Range[$"H{index}"];
                //Get Form field data
                var formfieldValues4 = await _formFieldValueService.GetFormFieldValuesByName(asset.Id, nameof(assets), "PublicFacingIPAddress");
                var formField4 = formfieldValues4.FirstOrDefault();
                //Update the range
                area4.Text = formField4?.Data ?? "";


                var area5 = hardwareSheet.Range[$"I{index}"];
                //Get Form field data
                var formfieldValues5 = await _formFieldValueService.GetFormFieldValuesByName(asset.Id, nameof(assets), "PublicFacingURL(s)");
                var formField5 = formfieldValues5.FirstOrDefault();
                //Update the range
                area5.Text = formField5?.Data ?? "";


            }
            hardwareSheet.Range[$"J{index}"].Text = asset.bVirtual.ToString() == "True" ? "Yes" : "No";


            // The same row index and sheet are passed to the required-field helper for
            // Manufacturer, Model and Serial Number.
            SetHardwareCell("K", asset.Manufacturer, "Manufacturer", hardwareSheet, index, asset);
            SetHardwareCell("L", asset.Model, "Model", hardwareSheet, index, asset);
            SetHardwareCell("M", asset.SerialNumber, "Serial Number", hardwareSheet, index, asset);

            // OSVersion is used only when FirmwareVersion is null. An empty FirmwareVersion stays
            // empty and gets flagged below.
            hardwareSheet.Range[$"N{index}"].Text = asset.FirmwareVersion ?? asset.OSVersion;
            //GEt the keyvalue
            var rangeValue = hardwareSheet.Range[$"N{index}"].Value;
            //if empty add error comment
            if (string.IsNullOrEmpty(rangeValue))
            {
                AddCommentAndHighlightToCell(hardwareSheet, $"N{index}", $"Asset #{asset.Id} is missing data in the Firmware Version field within the Hardware tab in RenlaRen.");
            }

            hardwareSheet.Range[$"O{index}"].Text = asset.RAM.ToString();
            hardwareSheet.Range[$"P{index}"].Text = asset.Location;
            hardwareSheet.Range[$"Q{index}"].Text = asset.ProcessStatus;
            //GEt the keyvalue
            var rangeValue2 = hardwareSheet.Range[$"Q{index}"].Value;
            //if empty add error comment
            if (string.IsNullOrEmpty(rangeValue2))
            {
                AddCommentAndHighlightToCell(hardwareSheet, $"Q{index}", $"Asset #{asset.Id} is missing data in the NSA-Approved Process Status field within the Basic Info tab in RenlaRen.");
            }

            //Get Form field data
            var formfieldValues6 = await _formFieldValueService.GetFormFieldValuesByName(asset.Id, nameof(assets), "CriticalInformationSystemAsset?");
            var formField6 = formfieldValues6.FirstOrDefault();
            //Update the range
            if (formField6 != null)
            {
                // Only the exact strings "Yes" or "true" give "Yes". "True", "yes" or a missing
                // field all give "No".
                if (formField6.Data == "Yes" || formField6.Data == "true")
                {
                    hardwareSheet.Range[$"R{index}"].Text = "Yes";
                }
                else
                {
                    hardwareSheet.Range[$"R{index}"].Text = "No";
                }
            }
            else
            {
                hardwareSheet.Range[$"R{index}"].Text = "No";
            }


            //Background color
            //Asset version columns
            FormatHardwareSoftwareSheet(hardwareSheet, index, "R");
        }

        public void MapSoftwareAsset(IWorksheet worksheet, int index, assets asset)
        {
            //Enter sw comp
            worksheet.InsertRow(index, 1);
            worksheet.Range[$"B{index}"].Text = asset.AssetType;
            worksheet.Range[$"C{index}"].Text = asset.SoftwareVendor;
            // Software name and version are written as stored, with no fallback to the asset name,
            // unlike the dictionary key.
            worksheet.Range[$"D{index}"].Text = asset.SoftwareName;

            //Get the range value
            var rangeValue = worksheet.Range[$"D{index}"].Value;
            //If empty add error comment
            if (string.IsNullOrEmpty(rangeValue))
            {
                AddCommentAndHighlightToCell(worksheet, $"D{index}", $"Asset #{asset.Id} is missing data in the Software Name field within the Software tab in RenlaRen.");
            }

            worksheet.Range[$"E{index}"].Text = asset.SoftwareVersion;
            //Get the range value
            var rangeValue2 = worksheet.Range[$"E{index}"].Value;
            //If empty add error comment
            if (string.IsNullOrEmpty(rangeValue2))
            {
                AddCommentAndHighlightToCell(worksheet, $"E{index}", $"Asset #{asset.Id} is missing data in the Software Version field within the Software tab in RenlaRen.");
            }

            worksheet.Range[$"I{index}"].Text = asset.Manufacturer;
            // When the license date renders as empty text, the cell is flagged as missing.
            worksheet.Range[$"X{index}"].Text = asset.LastDateAllowed.ToString();

            //Get the range value
            var rangeValue3 = worksheet.Range[$"X{index}"].Value;
            //If empty add error comment
            if (string.IsNullOrEmpty(rangeValue3))
            {
                AddCommentAndHighlightToCell(worksheet, $"X{index}", $"Asset #{asset.Id} is missing data for the License Expiration Date field on the Software tab in RenlaRen.");
            }

            worksheet.Range[$"Y{index}"].Text = asset.ApprovalStatus;

            //Get the range value
            var rangeValue4 = worksheet.Range[$"Y{index}"].Value;
            //If empty add error comment
            if (string.IsNullOrEmpty(rangeValue4))
            {
                AddCommentAndHighlightToCell(worksheet, $"Y{index}", $"Asset #{asset.Id} is missing data in the Approval Status field on the Software tab in RenlaRen.");
            }

            worksheet.Range[$"AD{index}"].Text = asset.EndOfLifeDate.ToString();
            // The IA-enabled flag is nullable and goes through NullableBoolToString instead of the
            // Yes/No check used for the hardware flags.
            worksheet.Range[$"AF{index}"].Text = NullableBoolToString(asset.bIAEnabled);
            worksheet.Range[$"AG{index}"].Text = asset.Location;
            worksheet.Range[$"AH{index}"].Text = asset.SoftwareFunction;
            //Get the range value
            var rangeValue5 = worksheet.Range[$"AH{index}"].Value;
            //If empty add error comment
            if (string.IsNullOrEmpty(rangeValue5))
            {
                AddCommentAndHighlightToCell(worksheet, $"AH{index}", $"Asset #{asset.Id} is missing data in the Software Function field within the Software tab in RenlaRen.");
            }
        }

    }
}
