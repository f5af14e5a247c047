/*
 * Fills placeholder tags in the Word document held in _passedDoc with plan data, using Syncfusion
 * DocIO. MergeData parses a tag, sends it to the user or interconnect mail merge, and then deletes
 * the tag. ReplaceRev5Table and ReplaceTable pick a table definition by the second segment of a
 * path, write a shaded header row, and add one body row per data item through BuildRev5Table or
 * BuildTable. They then swap the tag for the built document. The model methods read flags or
 * levels from _passedMegaApiData.SecurityPlan through GetPropertyValue and join the active names
 * with "/ ". PopulateCheckboxes uses FedRampOriginationModel to decide which checkbox controls to
 * tick in a table cell.
 */
using System.IO;
using Atlas.ServiceContracts;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.Drawing;

namespace atlas.Services;

public partial class SspDocBuilder : ISspDocBuilder
{

/// <summary>
/// Routes a merge tag to the matching mail merge, then removes the tag text from the document; any
/// exception is logged and not rethrown.
/// </summary>
private void MergeData(string toMerge)
{
    try
    {
        // The raw tag, braces included, is kept because the later Replace has to match the text
        // exactly as it appears in the document, while toMerge is trimmed and split.
        string originalToMerge = toMerge; // Keep the original for replacement

        // Trim curly braces if present
        toMerge = toMerge.TrimStart('{').TrimEnd('}');

        // Split the string by the pipe character
        string[] parts = toMerge.Split("|");

        // Check the length of parts array to determine the string to use
        string toUse = "";
        // For "{MERGE|USERS}", trimming gives "MERGE|USERS" and the split gives two parts, so
        // toUse is "USERS". A tag with no pipe is used whole. Three or more parts leave toUse
        // empty, so no merge runs, but the tag is still removed.
        if (parts.Length == 2)
        {
            toUse = parts[1]; // Use the part after the pipe
        }
        else if (parts.Length == 1)
        {
            toUse = parts[0]; // Use the entire string
        }

        // Check which data to merge
        if (toUse.Contains("USERS"))
        {
            // Contains matches the keyword anywhere in toUse, and USERS is tested first, so a
            // segment holding both keywords goes only to the user merge.
            MailMergeUsers(toUse);
        }
        else if (toUse.Contains("INTERCONNECTS"))
        {
            MailMergeInterconnects(toUse);
        }
        
        // Runs whether or not a merge happened, so the placeholder never stays in the output; the
        // two flags make the match case-sensitive and whole-word.
        _passedDoc.Replace(originalToMerge, "", true, true);
    }
    catch (Exception mergeException)
    {
        // By this point toMerge may already be trimmed, so the logged tag can lack its braces.
        Console.WriteLine("Error message in MergeData method: " + mergeException.Message + "  Field tag to replace:  " + toMerge + " =>" + mergeException.StackTrace);
    }
}

    
    /// <summary>
    /// Builds one table from a fixed list of definitions and puts it in place of the placeholder.
    /// With no data, it swaps the placeholder for cleaned-up text instead; errors are logged and
    /// the placeholder is left alone.
    /// </summary>
    private void ReplaceRev5Table(string toReplace, string fullPath)
{
    try
    {
        // Rebuilt on every call. ColHeaders and ColMappings are split the same way, and header i
        // labels the column filled from mapping i, so the two strings must keep the same count and
        // order. BuildRev5Table reads each mapping against one data item.
        var fedrampRev5Tables = new List<FedrampRev5Table>
        {
            new()
            {
                // Name is the key matched against the second segment of fullPath. When several
                // entries share a name, First returns the earliest one.
                Name = "B-1",
                ColHeaders = "Title|Link|Date",
                ColMappings = "title|link|datePublished",
                TableData = Acronmys
            },
            new()
            {
                Name = "C-1",
                ColHeaders = "Title|Link|Date",
                ColMappings = "title|link|datePublished",
                TableData = SecurityPolicyProcedures
            },
            new()
            {
                Name = "D-1",
                ColHeaders = "Title|Link",
                ColMappings = "title|link",
                TableData = UserGuides
            },
            new()
            {
                Name = "K-1",
                ColHeaders =
                    "Information Type|NIST SP 800-60 V2 R1 Recommended Confidentiality Impact Level|NIST SP 800-60 V2 R1 Recommended Integrity Impact Level|NIST SP 800-60 V2 R1 Recommended Availability Impact Level|CSP Selected Confidentiality Impact Level|CSP Selected Integrity Impact Level|CSP Selected Availability Impact Level|Statement for Impact Adjustment Justification",
                ColMappings = "Title|Confidentiality|Integrity|Availability|AdjustedConfidentiality|AdjustedIntegrity|AdjustedAvailability|StatementJustification",
                TableData = ClassificationList
            },
            new()
            {
                Name = "L-1",
                ColHeaders = "Identification Number|Title|Date",
                ColMappings = "identificationNumber|title|datePublished",
                TableData = LawsRegulations
            },
            new()
            {
                Name = "L-2",
                ColHeaders = "Identification Number|Title|Date",
                ColMappings = "identificationNumber|title|datePublished",
                TableData = StandardsGuidance
            },
            new()
            {
                Name = "C-1",
                ColHeaders = "Title|Link|Date",
                ColMappings = "title|link|datePublished",
                TableData = SecurityPolicyProcedures
            },
            new()
            {
                Name = "6-1",
                ColHeaders =
                    "CSP/CSO Name (Name on FedRAMP Marketplace)|CSO Service (Names of services and features - services from a single CSO can be all listed in one cell)|Authorization Type (JAB or Agency) and FedRAMP Package ID #|Nature of Agreement|Impact Level (High, Moderate, Low, LI-SaaS)|Data Types|Authorized Users/Authentication",
                ColMappings =
                    "Title|ServicesUsed|AuthorizationType,FedrampId|NatureOfAgreement|ImpactLevel|DataTypes|AuthorizedUserTypes,AuthenticationType",
                TableData = LeveragedAuthorizations
            },
            new()
            {
                Name = "2-2",
                ColHeaders =
                    "Information Type (Use only information types from NIST SP 800-60, Volumes I and II as amended)|NIST 800-60 identifier for Associated Information Type|Confidentiality|Integrity|Availability",
                ColMappings = "Title|Identifier|AdjustedConfidentiality|AdjustedIntegrity|AdjustedAvailability",
                TableData = ClassificationList
            },
            new()
            {
                Name = "7-1",
                ColHeaders =
                    "# either 1, 2, or 3)**|System/ Service/ API/CLI Name (Non-FedRAMP Cloud Services)|Connection Details|Nature of Agreement|Still Supported? Y or N|Data Types|Data Categorization|Authorized Users/Authentication|Other Compliance Programs|Description|Hosting Environment|Risk/Impact/Mitigation",
                ColMappings =
                    "interconnectItem.TypeOfService|interconnectItem.Organization|interconnectItem.DataDirection|interconnectItem.NatureOfAgreement|interconnectItem.VendorSupported|interconnectItem.ConnectionType|interconnectItem.Categorization|interconnectItem.AuthorizedUserTypes,interconnectItem.AuthenticationType|interconnectItem.ComplianceCertifications|interconnectItem.Description|interconnectItem.HostingEnvironment|interconnectItem.RiskAnalysis",
                TableData = Interconnects
            },
            new()
            {
                Name = "8-1",
                ColHeaders =
                    "# either 1, 2, or 3)**|System/ Service/ API/CLI Name (Non-FedRAMP Cloud Services)|Connection Details|Nature of Agreement|Still Supported? Y or N|Data Types|Data Categorization|Authorized Users/Authentication|Other Compliance Programs|Description|Hosting Environment|Risk/Impact/Mitigation",
                ColMappings =
                    "interconnectItem.TypeOfService|interconnectItem.Organization|interconnectItem.DataDirection|interconnectItem.NatureOfAgreement|interconnectItem.VendorSupported|interconnectItem.ConnectionType|interconnectItem.Categorization|interconnectItem.AuthorizedUserTypes,interconnectItem.AuthenticationType|interconnectItem.ComplianceCertifications|interconnectItem.Description|interconnectItem.HostingEnvironment|interconnectItem.RiskAnalysis",
                TableData = Interconnects
            },
            new()
            {
                Name = "9-1",
                ColHeaders = "Service Name|Port #|Transport Protocol|Reference #|Purpose|Used By",
                ColMappings = "port.Name|sspportList|port.Protocol|refNo|port.Purpose|port.UsedBy",
                TableData = AllPortsProtocols
            },
            new()
            {
                Name = "APPQDIT",
                ColHeaders = "Ref #|Areas of DIT1|CMVP #2|CM Vendr|Module Name|Areas of DIT|CMVP #3|CM Vendor|Module Name|Usage|Notes",
                ColMappings =
                    "srccmtDIT.Id|srccmtDIT.CryptographyType|srcCMTListDIT|srccmtDIT.SourceVendorName|srccmtDIT.SourceModule|srccmtDIT.DestinationArea|destCMTListDIT|srccmtDIT.DestinationVendorName|srccmtDIT.DestinationModule|destCMTListUSG|srccmtDIT.Notes",
                TableData = CryptographyDit
            },
            new()
            {
                Name = "APPQDAR",
                ColHeaders = "Ref #|Areas of DIT1|CMVP #2|CM Vendr|Module Name|Areas of DIT|CMVP #3|CM Vendor|Module Name|Usage|Notes",
                ColMappings =
                    "srccmtDAR.Id|srccmtDAR.CryptographyType|srcCMTListDAR|srccmtDAR.SourceVendorName|srccmtDAR.SourceModule|srccmtDAR.DestinationArea|destCMTListDAR|srccmtDAR.DestinationVendorName|srccmtDAR.DestinationModule|srccmtDAR.Usage|srccmtDAR.Notes",
                TableData = CryptographyDar
            },
            new()
            {
                Name = "APPQOTH",
                ColHeaders = "Ref #|Areas of DIT1|CMVP #2|CM Vendr|Module Name|Areas of DIT|CMVP #3|CM Vendor|Module Name|Usage|Notes",
                ColMappings =
                    "srccmtOTH.Id|srccmtOTH.CryptographyType|srcCMTListOTH|srccmtOTH.SourceVendorName|srccmtOTH.SourceModule|srccmtOTH.DestinationArea||srccmtOTH.DestinationVendorName|srccmtOTH.DestinationModule|srccmtOTH.Usage|srccmtOTH.Notes",
                TableData = CryptographyOth
            },
            new()
            {
                Name = "10-1",
                ColHeaders = "Ports (TCP/UDP)*|Protocols|Services|Purpose|Used By",
                ColMappings =
                    "portList|portProtocolItem.Protocol|portProtocolItem.Name|portProtocolItem.Purpose|portProtocolItem.UsedBy",
                TableData = PortsProtocols
            },
            new()
            {
                Name = "11-1",
                ColHeaders = "Name|Internal or External|Functional Roles|Cyber Roles|RACI Matrix",
                ColMappings = "Member|MemberType|FunctionalRoles|CyberRoles|RaciMatrix",
                TableData = TeamData
            },
            new()
            {
                Name = "INTERCONNECTS",
                ColHeaders = "System Name|Organization|Type|Agreement|Date|C/I/A|Status|AO",
                ColMappings =
                    "interconnectItem.name|interconnectItem.Organization|interconnectItem.connectionType|interconnectItem.AuthorizationType|interconnectItem.agreementDate||interconnectItem.status|interconnectPortList",
                TableData = Interconnects
            },
            new()
            {
                Name = "CATEGORIZATIONS",
                ColHeaders = "Information Type|800-60 ID (if applicable)|Confidentiality|Integrity|Availability",
                ColMappings = "Title|Identifier|AdjustedConfidentiality|AdjustedIntegrity|AdjustedAvailability",
                TableData = ClassificationList
            },
            new()
            {
                Name = "SYSTEMROLES",
                ColHeaders = "Role|User Details|Usage Details",
                ColMappings = "RoleName|PrivilegeDescription|Functions",
                TableData = SystemRoles
            }
        };

        // replacing the table
        var splitArray = fullPath.Split(_keySeparator);
        // For a path whose second segment is K-1, the classification table is chosen. A path with
        // fewer than two segments throws here, and the catch below logs it.
        string tableLookupName = splitArray[1];
        using FileStream docStream = new FileStream("Exports/Resources/FedRAMP/RenlaRen-FedRAMP-SSP-Blank-Template.docx", FileMode.Open, FileAccess.Read);
        using Syncfusion.DocIO.DLS.WordDocument tableDoc = new Syncfusion.DocIO.DLS.WordDocument(docStream, FormatType.Docx);
        // The table goes into a new section appended to the opened template, so the template's
        // existing content comes before it in tableDoc.
        Syncfusion.DocIO.DLS.IWSection tableSection = tableDoc.AddSection();
        Syncfusion.DocIO.DLS.IWTable table = tableSection.AddTable();

        // First throws when no definition has this name; the outer catch logs it and the
        // placeholder stays unchanged.
        var fedrampRev5Table = fedrampRev5Tables.First(fedrampRev5Table => fedrampRev5Table.Name == tableLookupName);
        // The header and mapping arrays are split with the same separator as the path, so all
        // three strings share one delimiter.
        var cellHeaders = fedrampRev5Table.ColHeaders.Split(_keySeparator);
        var cellData = fedrampRev5Table.ColMappings.Split(_keySeparator);

        // A null TableData, a value that is not an enumerable, and an empty sequence all take the
        // else branch, so a header row is never written without body rows.
        if (fedrampRev5Table.TableData is IEnumerable<dynamic> tableData && tableData.Any())
        {
            // The header row is added before any data rows so it stays the first row of the table.
            Syncfusion.DocIO.DLS.WTableRow tableheaderRow = table.AddRow(true);

            foreach (var hdr in cellHeaders)
            {
                Syncfusion.DocIO.DLS.WTableCell cell = tableheaderRow.AddCell();
                // Light blue shading with RGB 204, 236, 252 marks header cells in this table
                // style.
                cell.CellFormat.BackColor = Color.FromArgb(204, 236, 252);
                var para = cell.AddParagraph();
                para.ApplyStyle("Normal");
                // AppendText returns the interface type; the pattern match gives access to
                // character formatting, and a result of another type simply gets no formatting.
                if (para.AppendText(hdr) is Syncfusion.DocIO.DLS.WTextRange txtRange)
                {
                    txtRange.CharacterFormat.Bold = true;
                    txtRange.CharacterFormat.FontName = "Cambria";
                    // An 11-point bold font keeps the long FedRAMP header labels readable in
                    // narrow columns.
                    txtRange.CharacterFormat.FontSize = 11; //Smaller to accommodate what's in it.
                }
            }

            // Each data item becomes exactly one row, in the order the source sequence yields
            // them.
            foreach (var t in tableData)
            {
                BuildRev5Table(table, cellData, t);
            }
            // The whole built document, template content plus the new table section, is inserted
            // where the placeholder text was found; the document is then closed before the using
            // block disposes it.
            _passedDoc.Replace(toReplace, tableDoc, false, false);
            tableDoc.Close();
        }
        else
        {
            string el = "rev5table";
            // The "rev5table" element name tells CleanUpTag which kind of tag to strip, and its
            // result replaces the placeholder text.
            string replacementText = CleanUpTag(toReplace, el);
            _passedDoc.Replace(toReplace, replacementText, true, true);
            Console.WriteLine("TableData is null for table: " + tableLookupName);
        }
    }
    catch (Exception loopException)
    {
        // The message, tag and stack trace go to the console; the caller sees no exception and
        // processing of other tags continues.
        Console.WriteLine("Error message in ReplaceRev5Table method:  " + loopException.Message +
                          "  Field tag to replace:  " + toReplace + " =>" + loopException.StackTrace);
    }
}

    
   /// <summary>
   /// Writes the selected deployment models into the placeholder as one string. For example, if
   /// bDeployPublic and bDeployHybrid are true, the result is "Public Cloud/ Hybrid"; if none is
   /// true, the placeholder is replaced with an empty string.
   /// </summary>
   private void ReplaceDeploymentModel(string toReplace)
{
    List<DeploymentModelMapping> deploymentModels =
    [
        new DeploymentModelMapping { Property = "bDeployPublic", ModelName = "Public Cloud" },
        new DeploymentModelMapping { Property = "bDeployPrivate", ModelName = "Private" },
        new DeploymentModelMapping { Property = "bDeployGov", ModelName = "Government-Only Cloud" },
        new DeploymentModelMapping { Property = "bDeployHybrid", ModelName = "Hybrid" },
        new DeploymentModelMapping { Property = "bDeployOther", ModelName = "Other" },
    ];
    List<string> activeModels = [];
    // Output order follows this list's order, not the order in which flags were set.
    foreach (var model in deploymentModels)
    {
        if (model.Property.StartsWith("bDeploy"))
        {
            object propertyValue;
            try
            {
                // A property that cannot be read is logged and skipped, and the remaining flags
                // are still checked.
                propertyValue = GetPropertyValue(_passedMegaApiData.SecurityPlan, model.Property);
            }
            catch (Exception ex)
            {
                Console.WriteLine(
                    "Error getting property value in ReplaceDeploymentModel method: " + ex.Message);
                continue;
            }

            // A null value counts as not selected; a non-null value is treated as a bool.
            if (propertyValue != null && (bool)propertyValue)
            {
                activeModels.Add(model.ModelName);
            }
        }
    }
    var output = string.Join("/ ", activeModels);
    // An empty join becomes string.Empty, so the tag is removed rather than left in the text.
    _passedDoc.Replace(toReplace, string.IsNullOrEmpty(output) ? string.Empty : output, true, true);
}

   
/// <summary>
/// Works like the deployment model method but over four service-model flags; SaaS and PaaS both
/// true yield "SaaS/ PaaS".
/// </summary>
private void ReplaceServiceModel(string toReplace)
{
    List<ServiceModelMapping> serviceModels =
    [
        new() { Property = "bModelSaaS", ModelName = "SaaS" },
        new() { Property = "bModelIaaS", ModelName = "IaaS" },
        new() { Property = "bModelPaaS", ModelName = "PaaS" },
        new() { Property = "bModelOther", ModelName = "Other" },
    ];
    List<string> activeModels = [];
    foreach (var model in serviceModels)
    {
        if (model.Property.StartsWith("bModel"))
        {
            object propertyValue;
            try
            {
                // Reading failures are logged per property, and that model is omitted from the
                // output.
                propertyValue = GetPropertyValue(_passedMegaApiData.SecurityPlan, model.Property);
            }
            catch (Exception ex)
            {
                Console.WriteLine(
                    "Error getting property value in ReplaceServiceModel method: " + ex.Message);
                continue;
            }

            if (propertyValue != null && (bool)propertyValue)
            {
                activeModels.Add(model.ModelName);
            }
        }
    }
    var output = string.Join("/ ", activeModels);
    // With no active models the placeholder is cleared, giving an empty field in the document.
    _passedDoc.Replace(toReplace, string.IsNullOrEmpty(output) ? string.Empty : output, true, true);
}


/// <summary>
/// Determines the fedRamp origination model based on the provided control ID and control properties.
/// </summary>
/// <param name="controlId">The ID of the control.</param>
/// <returns>The control properties that are set for the control.</returns>
private List<string> FedRampOriginationModel(string controlId)
{
    // Gathers the ControlProperty of every checkbox definition whose stored value for this control
    // parses to true. All types are checked, not only the caller's responsibility type.
    List<string> controlProperties = [];
    foreach (var checkbox in _replacedCheckboxes)
    {
        object propertyValue;
        try
        {
            // bool.TryParse accepts "true" or "false" in any letter case, so values such as "Yes"
            // or an empty string are logged and treated as not selected.
            string checkboxString = GetCheckboxValue(controlId, checkbox.ControlProperty);
            if (!bool.TryParse(checkboxString, out var checkboxValue))
            {
                Console.WriteLine(
                    $"Unable to parse the value '{checkboxString}' to a boolean for property {checkbox.ControlProperty}.");
                continue;
            }
            propertyValue = checkboxValue;
        }
        catch (Exception ex)
        {
            Console.WriteLine(
                $"Error getting property value for Control ID: {controlId}, Property: {checkbox.ControlProperty}. Exception: {ex.Message}");
            // A failed lookup affects only this checkbox; the loop goes on with the others.
            continue;
        }

        if ((bool)propertyValue)
        {
            controlProperties.Add(checkbox.ControlProperty);
        }
    }

    // Two definitions sharing a ControlProperty can add that name twice; callers only test
    // membership with Contains.
    return controlProperties;
}


    
/// <summary>
/// Populates checkboxes based on the given control ID and responsibility type.
/// </summary>
/// <param name="parentCell">The parent cell to append the checkboxes to.</param>
/// <param name="controlId">The ID of the control.</param>
/// <param name="responsibilityType">The type of responsibility.</param>
/// <param name="fontSize">The font size of the checkboxes. Defaults to 0, which means no font size is set.</param>
private void PopulateCheckboxes(Syncfusion.DocIO.DLS.WTableCell parentCell, string controlId,
    string responsibilityType, float fontSize = 0)
{
    // Validate _replacedCheckboxes
    if (_replacedCheckboxes == null)
    {
        // With no checkbox definitions loaded, nothing is written to the cell.
        Console.WriteLine("_replacedCheckboxes is null.");
        return;
    }

    if (!_replacedCheckboxes.Any())
    {
        Console.WriteLine("_replacedCheckboxes is empty.");
        return;
    }

    // Sort and filter checkboxes
    var sortedCheckboxes = _replacedCheckboxes
        .Where(n => n.Type == responsibilityType)
        .OrderBy(i => i.Order)
        .ToList();

    // Only definitions of the requested responsibility type, sorted by Order, are drawn; if none
    // match, the cell gets no checkboxes.
    if (!sortedCheckboxes.Any())
    {
        Console.WriteLine("No sorted checkboxes to process.");
        return;
    }

    // Get the control properties to determine the origination model
    var controlProperties = FedRampOriginationModel(controlId);

    // An exception inside this loop stops the remaining checkboxes, but those already appended
    // stay in the cell.
    try
    {
        foreach (var checkbox in sortedCheckboxes)
        {
            // Each checkbox gets its own paragraph, so every option sits on a separate line within
            // the cell.
            var parentCellParagraph = parentCell.AddParagraph();
            // The lookup uses responsibilityType as the property, so the same string comes back on
            // each pass; it matters only in the fallback below.
            var checkboxString = GetCheckboxValue(controlId, responsibilityType);

            // Determine if the checkbox should be checked
            bool isChecked = false;
            // When no origination property is true, the stored responsibility value decides.
            // "Provider" ticks only the checkbox whose PlatformValue equals it exactly. Any other
            // non-empty value, such as "Shared", ticks each checkbox whose PlatformValue contains
            // that substring. An empty value ticks none.
            if (controlProperties.Count == 0)
            {
                // Fallback to the default responsibility type check
                if (checkboxString == "Provider")
                {
                    isChecked = checkbox.PlatformValue == checkboxString;
                }
                else if (!string.IsNullOrEmpty(checkboxString))
                {
                    isChecked = checkbox.PlatformValue.Contains(checkboxString);
                }
            }
            else if (controlProperties.Contains(checkbox.ControlProperty))
            {
                // Check if this checkbox's control property is in the list of control properties
                isChecked = true;
            }

            // Insert the checkbox and set its checked value
            if (parentCellParagraph.AppendInlineContentControl(ContentControlType.CheckBox) is
                Syncfusion.DocIO.DLS.InlineContentControl checkBox)
            {
                // The content control is created even when unchecked, so readers of the document
                // can still tick it.
                checkBox.ContentControlProperties.IsChecked = isChecked;
            }

            // Append the text next to the check box
            var txtRange = parentCellParagraph.AppendText(checkbox.FedrampValue);
            // The Normal style is applied to the paragraph after the text is added; the explicit
            // font size set below still overrides it for this text run.
            parentCellParagraph.ApplyStyle("Normal");

            // The default of 0 means the size from the Normal style is kept.
            if (fontSize > 0)
            {
                txtRange.CharacterFormat.FontSize = fontSize;
            }
        }
    }
    catch (Exception e)
    {
        Console.WriteLine("Exception in PopulateCheckboxes: " + e.Message);
    }
}


    
/// <summary>
/// Writes the identity, authenticator and federation assurance levels as abbreviation plus value.
/// With values 2, 2 and null, the output is "IAL2/ AAL2".
/// </summary>
private void ReplaceDilModel(string toReplace)
{
    List<DilModelMapping> dilModels = new List<DilModelMapping>
    {
        new DilModelMapping { Property = "identityAssuranceLevel", ModelName = "IAL" },
        new DilModelMapping { Property = "authenticatorAssuranceLevel", ModelName = "AAL" },
        new DilModelMapping { Property = "federationAssuranceLevel", ModelName = "FAL" },
    };
    List<string> activeModels = [];
    foreach (var model in dilModels)
    {
        object propertyValue;
        try
        {
            // A property that cannot be read is logged and left out of the joined result.
            propertyValue = GetPropertyValue(_passedMegaApiData.SecurityPlan, model.Property);
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error getting property value in ReplaceDILModel method: " + ex.Message);
            continue;
        }

        // Only a null value is skipped; any other value, including zero or an empty string,
        // produces an entry.
        if (propertyValue != null)
        {
            // The value's ToString is appended directly after the abbreviation with no space
            // between them.
            activeModels.Add(model.ModelName + (propertyValue != null ? propertyValue.ToString() : null));
        }
    }
    string output = string.Join("/ ", activeModels);
    // If no level is present, the placeholder is replaced with an empty string.
    _passedDoc.Replace(toReplace, string.IsNullOrEmpty(output) ? string.Empty : output, true, true);
}

/// <summary>
/// Replaces a table in the Word document with dynamic data.
/// </summary>
/// <param name="toReplace">The placeholder to replace in the document.</param>
/// <param name="fullPath">The full path of the table file.</param>
    private void ReplaceTable(string toReplace, string fullPath)
{
    // Same flow as the Rev5 variant but with its own table definitions, header styling and row
    // builder.
    try
    {
        // The list is stored in the _replacedTables field on every call, so the field reflects
        // these definitions after any call reaches this point.
        _replacedTables = new List<FedrampTable>()
        {
            new()
            {
                // Names must match the second segment of fullPath; a path naming a table missing
                // from this list makes First throw, which the catch logs.
                Name = "2-2",
                ColHeaders =
                    "Information Type (Use only information types from NIST SP 800-60, Volumes I and II as amended)|NIST 800-60 identifier for Associated Information Type|Confidentiality|Integrity|Availability",
                ColMappings = "Title|Identifier|AdjustedConfidentiality|AdjustedIntegrity|AdjustedAvailability",
                TableData = ClassificationList
            },
            new()
            {
                Name = "4-1",
                ColHeaders = "Deviation ID|Deviation Description|Justification",
                ColMappings = "OtherIdentifier|rationale|riskJustification",
                TableData = Deviations
            },
            new()
            {
                Name = "9-1",
                ColHeaders =
                    "Role|Internal or External|Privileged (P), Non-Privileged (NP), or No Logical Access (NLA)|Sensitivity Level|Authorized Privileges|Functions Performed",
                ColMappings = "RoleName|RoleType|AccessLevel|SensitivityLevel|PrivilegeDescription|Functions",
                TableData = SystemRoles
            },
            new()
            {
                Name = "10-1",
                ColHeaders = "Ports (TCP/UDP)*|Protocols|Services|Purpose|Used By",
                ColMappings =
                    "portList|portProtocolItem.Protocol|portProtocolItem.Name|portProtocolItem.Purpose|portProtocolItem.UsedBy",
                TableData = PortsProtocols
            },
            new()
            {
                Name = "11-1",
                ColHeaders =
                    "SP* IP Address and Interface|External Organization Name and IP Address of System|External Point of Contact and Phone Number|Connection Security (IPSec VPN, SSL, Certificates, Secure File Transfer, etc.)**|Data Direction (incoming, outgoing, or both)|Information Being Transmitted|Port or Circuit Numbers",
                ColMappings =
                    "interconnectItem.SourceIpAddress,interconnectItem.SourceFQDN|interconnectItem.Organization,interconnectItem.ExternalIpAddress|interconnectItem.ExternalPOC,interconnectItem.ExternalPhone|interconnectItem.AuthorizationType|interconnectItem.DataDirection|interconnectItem.ConnectionType|interconnectPortList",
                TableData = Interconnects
            },
            new()
            {
                Name = "12-1",
                ColHeaders = "Identification Number|Title|Date|Link",
                ColMappings = "identificationNumber|title|datePublished|link",
                TableData = LawsRegulations
            },
            new()
            {
                Name = "12-2",
                ColHeaders = "Identification Number|Title|Date|Link",
                ColMappings = "identificationNumber|title|datePublished|link",
                TableData = StandardsGuidance
            },
            new()
            {
                Name = "HARDWARE",
                ColHeaders = "Name|Asset Type|Status|Owner",
                ColMappings = "Name|Type|Status|Owner",
                TableData = AssetsHardware
            },
            new()
            {
                Name = "SOFTWARE",
                ColHeaders = "Name|Asset Type|Status|Owner",
                ColMappings = "name|assetType|status|assetOwner",
                TableData = AssetsSoftware
            },
            new()
            {
                Name = "AMCOUNT",
                ColHeaders = "Type|Count",
                ColMappings = "Type|Count",
                TableData = AssetsCount
            },
            new()
            {
                Name = "USERS",
                ColHeaders = "Name|Functional Roles|Cyber Roles|RACI Matrix",
                ColMappings = "Member|FunctionalRoles|CyberRoles|RaciMatrix",
                TableData = TeamData
            },
            new()
            {
                Name = "LEVAUTH",
                ColHeaders = "Leveraged Information System Name|Leveraged Service Provider Owner|Date Granted",
                ColMappings = "Title|Owner.FullName|DateAuthorized",
                TableData = LeveragedAuthorizations
            },
            new()
            {
                Name = "INTERCONNECTS",
                ColHeaders = "System Name|Organization|Type|Agreement|Date|C/I/A|Status|AO",
                ColMappings =
                    "interconnectItem.name|interconnectItem.Organization|interconnectItem.connectionType|interconnectItem.AuthorizationType|interconnectItem.agreementDate||interconnectItem.status|interconnectPortList",
                TableData = Interconnects
            },
            new()
            {
                Name = "CATEGORIZATIONS",
                ColHeaders = "Information Type|800-60 ID (if applicable)|Confidentiality|Integrity|Availability",
                ColMappings = "Title|Identifier|AdjustedConfidentiality|AdjustedIntegrity|AdjustedAvailability",
                TableData = ClassificationList
            },
            new()
            {
                Name = "SYSTEMROLES",
                ColHeaders = "Role|User Details|Usage Details",
                ColMappings = "RoleName|PrivilegeDescription|Functions",
                TableData = SystemRoles
            }
        };

        var splitArray = fullPath.Split(_keySeparator);
        // A path with fewer than two segments fails here and is logged by the catch below.
        string tableLookupName = splitArray[1];

        using FileStream docStream = new FileStream("Exports/Resources/FedRAMP/RenlaRen-FedRAMP-SSP-Blank-Template.docx", FileMode.Open, FileAccess.Read);
        // Unlike the Rev5 variant, the table is added to the template's first existing section
        // instead of a new section.
        using var tableDoc = new Syncfusion.DocIO.DLS.WordDocument(docStream, FormatType.Docx);

        // Get the existing section
        var tableSection = tableDoc.Sections[0];

        // Add a new table to the section
        var table = tableSection.AddTable();

        // Definitions here are distinct from the Rev5 list, so the same name, such as 9-1, can
        // resolve to different columns depending on which method handles the tag.
        var fedrampTable = _replacedTables.First(fedrampTable => fedrampTable.Name == tableLookupName);
        var cellHeaders = fedrampTable.ColHeaders.Split(_keySeparator);
        var cellData = fedrampTable.ColMappings.Split(_keySeparator);

        // Null, non-enumerable or empty data leaves no table and goes to the cleanup branch.
        if (fedrampTable.TableData is IEnumerable<dynamic> tableData && tableData.Any())
        {
            var tableheaderRow = table.AddRow(true);

            foreach (var hdr in cellHeaders)
            {
                var cell = tableheaderRow.AddCell();
                    // The cell stops inheriting table padding so its own 3-point top and bottom
                    // padding takes effect.
                    cell.CellFormat.SamePaddingsAsTable = false;
                    cell.CellFormat.Paddings.Top = 3;
                    cell.CellFormat.Paddings.Bottom = 3;
                    // Header shading here is RGB 198, 217, 241, different from the Rev5 tables.
                    cell.CellFormat.BackColor = Color.FromArgb(198, 217, 241);
                var para = cell.AddParagraph();
                para.ApplyStyle("Normal");
                var txtRange = para.AppendText(hdr);
                txtRange.CharacterFormat.Bold = true;
            }

            foreach (var t in tableData)
            {
                // BuildTable adds one body row per item, filling each cell from the mapping at the
                // same index as its header.
                BuildTable(table, cellData, t);
            }
            // The whole template document with its new table is inserted in place of the
            // placeholder and then closed.
            _passedDoc.Replace(toReplace, tableDoc, false, false);
            tableDoc.Close();
        }
        else
        {
            string el = "table";
            // The "table" element name selects which tag form CleanUpTag strips for the
            // replacement text.
            string replacementText = CleanUpTag(toReplace, el);
            _passedDoc.Replace(toReplace, replacementText, true, true);
            Console.WriteLine("TableData is null for table: " + tableLookupName);
        }
    }
    catch (Exception loopException)
    {
        // Failures such as a missing template file or an unknown table name are only logged, so
        // the placeholder stays in the output.
        Console.WriteLine("Error message in ReplaceTable method:  " + loopException.Message +
                          "  Field tag to replace:  " + toReplace + " =>" + loopException.StackTrace);
    }
}
}
