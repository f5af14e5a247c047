/*
 * Turns client-supplied HTML and object properties into content for Word documents built with
 * Syncfusion DocIO, and post-processes finished documents. XhtmlSanitizer rewrites markup with
 * timed regular expressions and then passes it through HtmlAgilityPack via FixUnclosedTags.
 * BuildTable and BuildRev5Table add one row per call and read each cell's value from a row object
 * through GetPropertyValue, which follows separator-delimited property paths by reflection. The
 * checkbox helpers use the same lookup against the shared _controls dictionary.
 * HighlightUnreplacedTags and RemoveNoDataFigures walk a finished WordDocument, marking
 * placeholder-style tokens and swapping out empty pictures and shapes.
 */
using System.Dynamic;
using System.Reflection;
using Atlas.ResponseModels;
using Atlas.Utilities;
using atlas.ViewModels;
using HotChocolate.Types;
using Microsoft.EntityFrameworkCore;
using Syncfusion.DocIO.DLS;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Extensions.Options;
using YamlDotNet.RepresentationModel;
using Color = Syncfusion.Drawing.Color;
using HtmlAgilityPack;
using Syncfusion.DocIO;
using Atlas.ServiceContracts;
using System.Text.Json;
using System.Text.RegularExpressions;
using Atlas.Models.Contracts;
using IEntity = Syncfusion.DocIO.DLS.IEntity;


namespace atlas.Services;

public partial class SspDocBuilder : ISspDocBuilder
{
    #region HTML Sanitizer
    /// <summary>
    /// Sanitizes client supplied HTML content which will be added into the generated document in order to
    /// resolve some rendering issues which Atlas has historically experienced.  This method acts as somewhat
    /// of a strainer, removing malformed HTML constructs and replacing them with properly formed constructs.
    /// </summary>
    /// <param name="htmlContent">The HTML as a string that should be sanitized</param>
    /// <returns>A sanitized version of the input HTML (IF operation needed)</returns>
    private static string XhtmlSanitizer(string htmlContent)
    {
        // If the input is null/empty, return an empty string
        if (string.IsNullOrEmpty(htmlContent))
        {
            return string.Empty;
        }

        // Every Regex.Replace here has a one-second timeout. A RegexMatchTimeoutException, like
        // any other exception, lands in the catch below, which returns escaped text instead of
        // failing the document.
        try
        {
            //Regex to handle NaN in tables
            htmlContent = Regex.Replace(htmlContent, @"(\s+(colspan|rowspan)=[""'])NaN([""'])", "$1 1$3", RegexOptions.IgnoreCase, TimeSpan.FromSeconds(1));
            // The replacement uses ${1} rather than $1, because $1100% would be read as a
            // reference to group 1100. For example, width='NaN' becomes width='100%'. The line
            // above turns colspan="NaN" into colspan=" 1" and keeps the quote characters that were
            // there.
            htmlContent = Regex.Replace(htmlContent, @"(\s+width=[""'])NaN([""'])", "${1}100%$2", RegexOptions.IgnoreCase, TimeSpan.FromSeconds(1));

            // Define a dictionary of regex patterns and their replacements
            var patterns = new Dictionary<string, string>
            {
                // Remove invalid width attributes from the width element - if present - make it blank
                { @"<td\s+[^>]*?width=[""']?[^0-9a-z%""'][""']?[^>]*>", "<td>" },
                { @"<td\s+[^>]*?height=[""']?[^0-9""'][""']?[^>]*>", "<td>" },
                // Ensure all the `<br>` tags are self-closed
                { @"<br>", "<br/>" },
                // Ensure all the `<hr>` tags are self-closed
                { @"<hr>", "<hr/>" },
                // Ensure all the `<img>` tags are self-closed
                { @"<img ([^>]*)>", "<img $1/>" },
                // Set font-family to 'Calibri'
                { @"font-family[^;]*;", "font-family: Calibri, sans-serif;" },
                // Remove script elements
                { @"<script\b[^<]*(?:(?!<\/script>)<[^<]*)*<\/script>", "" }
            };

            // Each pattern runs on the output of the previous one. The td patterns replace the
            // whole opening tag with a bare <td>, which drops every other attribute on it. For
            // example, <td class="x" width="-5"> becomes <td>, because '-' is not a digit, letter,
            // percent sign or quote; IgnoreCase lets upper-case letters pass as well. The height
            // pattern accepts only digits, so height="auto" also yields <td>.
            var sanitized = htmlContent;

            foreach (var pattern in patterns)
            {
                // The font-family rule rewrites each declaration up to its semicolon, so
                // font-family:Arial; anywhere in the markup becomes Calibri, sans-serif. A
                // declaration with no trailing semicolon is left unchanged.
                sanitized = Regex.Replace(sanitized, pattern.Key, pattern.Value, RegexOptions.IgnoreCase, TimeSpan.FromSeconds(1)); //IGNORECASE
            }

            // Ensure closing table tag
            if (sanitized.Contains("<table") && !sanitized.Contains("</table>"))
            {
                // This only checks whether any closing table tag exists. A fragment with two
                // opening tables and one closing tag gets nothing appended here and is left to
                // FixUnclosedTags.
                sanitized += "</table>";
            }

            // This runs last so the parser sees the regex output, including any closing tag
            // appended above.
            sanitized = FixUnclosedTags(sanitized);

            return sanitized;
        }
        catch (Exception e)
        {
            // Failures from both the regex steps and HtmlAgilityPack end here. htmlContent may
            // already hold the NaN substitutions, because those were assigned back to it. Escaping
            // the angle brackets makes AppendHTML show the fallback as literal text instead of
            // parsing it as markup.
            Console.WriteLine($"HTML Sanitizing error: {e.Message}");
            // Replace angle brackets with HTML entities
            return htmlContent.Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }

    /// <summary>
    /// Parses the string into an HtmlAgilityPack document and serializes it back. The returned
    /// markup is whatever tree the parser built, including tags it closed or re-nested itself.
    /// Content is not otherwise filtered.
    /// </summary>
    private static string FixUnclosedTags(string html)
    {
        var doc = new HtmlDocument();
        doc.LoadHtml(html);

        using (var output = new StringWriter())
        {
            doc.Save(output);
            return output.ToString();
        }
    }

    /// <summary>
    /// Strips a leading &lt;?xml ... ?&gt; declaration by cutting after the first ?&gt; and
    /// trimming; for example, &lt;?xml version="1.0"?&gt; followed by &lt;p/&gt; returns
    /// &lt;p/&gt;. The check is case-sensitive and needs the declaration at index 0, so a string
    /// with leading whitespace is returned unchanged.
    /// </summary>
    private static string RemoveXmlDeclaration(string xmlString)
    {
        // Check if the string starts with an XML declaration
        if (xmlString.StartsWith("<?xml"))
        {
            // Find the end of the XML declaration
            int declarationEnd = xmlString.IndexOf("?>") + 2;

            // Return the substring starting after the declaration
            return xmlString.Substring(declarationEnd).Trim();
        }

        // If no declaration, return the original string
        return xmlString;
    }
    #endregion HTML Sanitizer

    /// <summary>
    /// FedrampTable, FedrampRev5Table and DoeTable have the same four init-only members: a name,
    /// column headers and column mappings as strings, and the table data as an untyped object.
    /// </summary>
    private class FedrampTable
    {
        public string? Name { get; init; }
        public string? ColHeaders { get; init; }
        public string? ColMappings { get; init; }
        public object? TableData { get; init; }
    }

    private class FedrampRev5Table
    {
        public string? Name { get; init; }
        public string? ColHeaders { get; init; }
        public string? ColMappings { get; init; }
        public object? TableData { get; init; }
    }

    private sealed class DoeTable
    {
        public string? Name { get; init; }
        public string? ColHeaders { get; init; }
        public string? ColMappings { get; init; }
        public object? TableData { get; init; }
    }

    /// <summary>
    /// ControlProperty is the only settable member, so it can be filled in after creation while the
    /// other members are fixed at initialization.
    /// </summary>
    private class FedrampCheckbox
    {
        public string? Type { get; init; }
        public string? PlatformValue { get; init; }
        public string? FedrampValue { get; init; }
        public int Order { get; init; }

        public string? ControlProperty { get; set; }
    }

    /// <summary>
    /// A two-way lookup built from a JSON file. After LoadJsonFile, QuickMap maps list0 values to
    /// list1 values and ReverseQuickMap maps them the other way. Rosetta and Stone are JsonElements
    /// inside RosettaStoneJson, so they stay usable only while that document is alive and not
    /// disposed.
    /// </summary>
    private class RosettaStone
    {
        public JsonDocument RosettaStoneJson;
        public JsonElement Rosetta { get; private set; }
        public string? Name { get; private set; }
        public string? Uuid { get; private set; }
        public string? Description { get; private set; }
        public string? List0Name { get; private set; }
        public string? List1Name { get; private set; }
        public string? List2Name { get; private set; }
        public JsonElement Stone;
        public Dictionary<string, string>? QuickMap { get; private set; }
        public Dictionary<string, string>? ReverseQuickMap { get; private set; }

        public override string? ToString()
        {
            return Name;
        }

        /// <summary>
        /// Loads a Rosetta Stone JSON file into an instance of this class.
        /// </summary>
        /// <param name="filePath">This is the file system path for the Rosetta Stone JSON file</param>
        /// <returns>Nothing, void</returns>
        public void LoadJsonFile(string filePath)
        {
            try
            {
                // The FileNotFoundException thrown here is caught by the catch below, so a missing
                // file is logged twice before it is rethrown.
                if (!File.Exists(filePath))
                {
                    Console.WriteLine($"ERROR: file '{filePath}' does not exist");
                    throw new FileNotFoundException($"ERROR: The file '{filePath}' does not exist.");
                }

                // Reads the whole file into memory. Invalid JSON surfaces as a JsonException
                // through the same catch.
                RosettaStoneJson = JsonDocument.Parse(File.ReadAllText(filePath));

                Populate();
            }
            catch (Exception ex)
            {
                // The bare throw keeps the first exception's type and stack trace, for example
                // FileNotFoundException or KeyNotFoundException, so callers see it unchanged.
                Console.WriteLine($"ERROR: error occurred while loading Rosetta Stone JSON file '{filePath}': " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// A private method which handles the internal processing logic for the LoadJsonFile method.
        /// </summary>
        /// <returns>Nothing, void</returns>
        private void Populate()
        {
            // Each read resets idx to Rosetta and uses GetProperty, which throws
            // KeyNotFoundException when a name is absent. The JSON must therefore contain rosetta
            // with name, uuid, description, list0_name, list1_name, list2_name and stone. A
            // missing property stops loading partway and leaves the earlier properties already
            // set.
            JsonElement idx = RosettaStoneJson.RootElement;

            Rosetta = idx.GetProperty("rosetta");

            idx = Rosetta;
            idx = idx.GetProperty("name");
            Name = idx.ToString();

            idx = Rosetta;
            idx = idx.GetProperty("uuid");
            Uuid = idx.ToString();

            idx = Rosetta;
            idx = idx.GetProperty("description");
            Description = idx.ToString();

            idx = Rosetta;
            idx = idx.GetProperty("list0_name");
            List0Name = idx.ToString();

            idx = Rosetta;
            idx = idx.GetProperty("list1_name");
            List1Name = idx.ToString();

            idx = Rosetta;
            idx = idx.GetProperty("list2_name");
            List2Name = idx.ToString();

            // Stone must be a JSON array, because both lookup builders call GetArrayLength and
            // index into it. The maps can only be built after Stone is assigned.
            Stone = Rosetta.GetProperty("stone");
            QuickMap = CreateL1ByL0Lookup();
            ReverseQuickMap = CreateL0ByL1Lookup();
        }

        /// <summary>
        /// A lookup dictionary -- the key is the List0 value, the value is the List1 value
        /// </summary>
        /// <returns>Dictionary keyed by List0 with values of List1</returns>
        private Dictionary<string, string> CreateL1ByL0Lookup()
        {
            // Uses only the first element of each entry's list0 and list1 arrays, and an empty
            // array makes the indexer throw. When list0 values repeat, the last entry wins. For
            // example, {list0:["a"],list1:["x"]} followed by {list0:["a"],list1:["y"]} gives
            // QuickMap["a"] = "y".
            Dictionary<string, string> rslt = new();

            for (int i = 0; i < Stone.GetArrayLength(); i++)
            {
                rslt[Stone[i].GetProperty("list0")[0].ToString()] = Stone[i].GetProperty("list1")[0].ToString();
            }

            return rslt;
        }

        /// <summary>
        /// A lookup dictionary -- the key is the List1 value, the value is the List0 value
        /// </summary>
        /// <returns>Dictionary keyed by List1 with values of List0</returns>
        private Dictionary<string, string> CreateL0ByL1Lookup()
        {
            // Mirror of CreateL1ByL0Lookup. When several entries share a list1 value, the last
            // entry's list0 value is kept, so the two maps are not always exact inverses.
            Dictionary<string, string> rslt = new();

            for (int i = 0; i < Stone.GetArrayLength(); i++)
            {
                rslt[Stone[i].GetProperty("list1")[0].ToString()] = Stone[i].GetProperty("list0")[0].ToString();
            }

            return rslt;
        }
    }

    protected class TeamMemberRoles
    {
        /// <summary>
        /// Both lists start empty, so callers can add to them without null checks unless a setter
        /// later assigns null.
        /// </summary>
        public TeamMemberRoles()
        {
            Members = new List<ExpandoObject>();
            Roles = new List<ExpandoObject>();
        }

        public List<ExpandoObject> Members { get; set; }
        public List<ExpandoObject> Roles { get; set; }
    }

    private class TeamMemberRoleAndFunctions
    {
        /// <summary>
        /// The role lists are get-only and created here, so they are filled with Add rather than
        /// replaced. Member has no default and stays null until it is set.
        /// </summary>
        public TeamMemberRoleAndFunctions()
        {
            FunctionalRoles = new List<string>();
            CyberRoles = new List<string>();
            RaciMatrix = new List<string>();
        }

        public string Member { get; set; }
        public string? MemberMobilePhone { get; set; }
        public string? MemberWorkPhone { get; set; }
        public string? MemberEmail { get; set; }
        public string? MemberType { get; set; }
        public List<string> FunctionalRoles { get; }
        public List<string> CyberRoles { get; }
        public List<string> RaciMatrix { get; }
    }

    private class PropertyMapping
    {
        public string? PropertyName { get; set; }
        public string? CyberRoleName { get; set; }
        public string? FunctionalRoleName { get; set; }
        public string? RaciMatrixName { get; set; }
    }

    /// <summary>
    /// DeploymentModelMapping, ServiceModelMapping and DilModelMapping share one shape: a Property
    /// paired with a ModelName.
    /// </summary>
    private class DeploymentModelMapping
    {
        public string? Property { get; set; }
        public string? ModelName { get; set; }
    }

    private class ServiceModelMapping
    {
        public string? Property { get; set; }
        public string? ModelName { get; set; }
    }

    private class DilModelMapping
    {
        public string? Property { get; set; }
        public string? ModelName { get; set; }
    }

    private class AssetsInHardware
    {
        public string? Name { get; set; }
        public string? Type { get; set; }
        public string? Status { get; set; }
        public string? Owner { get; set; }
    }

    private class ObjectivesInControls
    {
        public string? ObjName { get; set; }
        public string? ObjStatus { get; set; }
        public string? ObjImplementation { get; set; }
        public string? ObjDescription { get; set; }
        public string? ObjDescriptionOverride { get; set; }
        public string? ObjCloudDescription { get; set; }
        public string? ObjCustomerDescription { get; set; }
        public int ObjId { get; set; }
    }

    private class AssetManagementCount
    {
        public string? Type { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// Resolves a property path against src by reflection. A path containing _propSeparator is
    /// split once into a head and the rest. The head is resolved on src and the rest is resolved
    /// recursively on that result, so a three-part path walks three levels. Lookups ignore case and
    /// see only public instance properties. Every exception, including the argument checks below,
    /// is caught, logged and turned into null, so callers never receive an exception from here.
    /// </summary>
    private object? GetPropertyValue(object? src, string propName)
    {
        try
        {
            if (src == null) throw new ArgumentException("Value cannot be null.", "src");

            if (propName == null) throw new ArgumentException("Value cannot be null.", "propName");

            if (propName.Contains(this._propSeparator))
            {
                var temp = propName.Split(new[] { this._propSeparator }, 2);
                var parentProperty = GetPropertyValue(src, temp[0]);
                if (parentProperty == null)
                {
                    string error = $"Property '{temp[0]}' returned null during nested property lookup.";
                    Console.WriteLine(error);
                    return null;
                }

                var res = GetPropertyValue(parentProperty, temp[1]);
                // If the deeper lookup yields null, the parent value is returned instead. With a
                // path Owner then Name where Name is missing, the result is the Owner object
                // itself, which BuildTable then renders as text.
                return res ?? parentProperty; //Prevent total failure if the result returned is null
            }

            var prop = src.GetType().GetProperty(propName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            // An unknown property name returns null rather than throwing.
            if (prop == null) return null;
            // Only properties declared exactly as List<T> are flattened; arrays and other
            // collections are returned as they are. For example, a List<string> holding "a", null
            // and "b" becomes "a, , b", because string.Join writes null as empty.
            if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
            {
                var res = prop.GetValue(src) as System.Collections.IList;
                if (res == null) return null;
                var list = res.Cast<object>().Select(x => x == null ? null : x.ToString());
                return string.Join(", ", list);
            }


            return prop.GetValue(src);
        }
        catch (Exception exception)
        {
            Console.WriteLine($"Error in GetPropertyValue: {exception.Message}");

            return null;
        }
    }

    /// <summary>
    /// Thin wrapper over GetControlImpStatus. It returns null when controlName is not a key in
    /// _controls.
    /// </summary>
    private string? GetCheckboxValue(string controlName, string controlValue)
    {
        string checkImp = GetControlImpStatus(controlName, controlValue);
        return checkImp;
    }

    /// <summary>
    /// Looks up the control by name, then reads a property from the second item of its Control
    /// tuple. The property name is the part of controlValue before its first hyphen, so
    /// "Status-Yes" reads Status. The interpolated result is an empty string when the property is
    /// missing or null.
    /// </summary>
    private string? GetControlImpStatus(string controlName, string controlValue)
    {
        // locate the control matching the 'controlName'
        if (!_controls.TryGetValue(controlName, out var matchingControl)) return null;
        // get the status of the control matching the 'controlValue'
        var status = GetPropertyValue(matchingControl.Control.Item2, controlValue.Split('-')[0]);
        // return that status as a string
        return $"{status}";
    }

    /// <summary>
    /// Case-insensitive substring test using ToUpper on both sides. When valueToMatch contains a
    /// comma, it is split on _choiceSeparator and any single piece found in s is enough. Otherwise
    /// the whole value must appear in s. Because matching is by substring, "Implemented" also
    /// matches inside "Not Implemented".
    /// </summary>
    private bool CheckboxChoiceContains(string s, string valueToMatch)
    {
        // This method checks if the checkbox choice (valueToMatch) is present in the input string(s).
        if (valueToMatch.Contains(','))
        {
            string[] arrValueToMatch = valueToMatch.Split(this._choiceSeparator);
            foreach (string item in arrValueToMatch)
            {
                if (s.ToUpper().Contains(item.ToUpper()))
                    return true;
            }

            return false;
        }
        else
        {
            if (s.ToUpper().Contains(valueToMatch.ToUpper()))
                return true;
            else
                return false;
        }
    }

    /// <summary>
    /// Appends one row with one cell per cellItems entry, where each entry names a property path on
    /// rowItem. An entry with commas, such as "Name,Type", puts each value in the same paragraph,
    /// each followed by a newline. A space is added before sanitizing, so XhtmlSanitizer never sees
    /// an empty string, and a null value appends just that space.
    /// </summary>
    private void BuildTable(IWTable table, string[] cellItems, object? rowItem)
    {
        WTableRow dynRow = table.AddRow(true, false);
        foreach (string cellItem in cellItems)
        {
            WTableCell newCell = dynRow.AddCell();
            newCell.CellFormat.BackColor = Color.Transparent;
            IWParagraph paragraph = newCell.AddParagraph();
            if (cellItem.Contains(','))
            {
                string[] multipleCellItems = cellItem.Split(',');
                foreach (string item in multipleCellItems)
                {
                    var value = GetPropertyValue(rowItem, item);
                    paragraph.AppendHTML(XhtmlSanitizer((value ?? string.Empty) + " "));
                    paragraph.AppendText(Environment.NewLine);
                }
            }
            else
            {
                var value = GetPropertyValue(rowItem, cellItem);
                paragraph.AppendHTML(XhtmlSanitizer((value ?? string.Empty) + " "));
            }

            paragraph.ApplyStyle("Normal");
        }
    }

    /// <summary>
    /// Works like BuildTable with two differences. The single-path case strips tags and appends
    /// plain text. The multi-path case tries sanitized HTML first and falls back to plain text. A
    /// null value becomes a single space.
    /// </summary>
    private void BuildRev5Table(IWTable table, string[] cellItems, object? rowItem)
    {
        WTableRow dynRow = table.AddRow(true, false);
        foreach (string cellItem in cellItems)
        {
            // Restripes every row after row 0: odd indices get light gray (240,240,240) and even
            // indices white, so rows 1 and 3 are gray and row 2 is white. The new row is already
            // in table.Rows, and striping runs before each new cell is added. As a result, every
            // cell of the new row except the last is striped by a later pass, while the last keeps
            // the transparent fill set below. A new row at index 0 is never striped.
            for (var i = 1; i < table.Rows.Count; i++)
            {
                var tableRow = table.Rows[i];
                foreach (WTableCell cell in tableRow.Cells)
                {
                    cell.CellFormat.BackColor = (i % 2 == 0) ? Color.White : Color.FromArgb(240, 240, 240);
                }
            }

            WTableCell newCell = dynRow.AddCell();
            newCell.CellFormat.BackColor = Color.Transparent;
            IWParagraph paragraph = newCell.AddParagraph();
            if (cellItem.Contains(','))
            {
                string[] multipleCellItems = cellItem.Split(',');
                foreach (string item in multipleCellItems)
                {
                    var value = GetPropertyValue(rowItem, item);
                    // XhtmlSanitizer handles its own exceptions, so this catch is reached through
                    // AppendHTML failing on the sanitized markup.
                    try
                    {
                        paragraph.AppendHTML(XhtmlSanitizer(value?.ToString() ?? " "));
                    }
                    catch
                    {
                        paragraph.AppendText((value?.ToString() ?? " "));
                    }
                    paragraph.AppendText(Environment.NewLine);
                }
            }
            else
            {
                var value = GetPropertyValue(rowItem, cellItem);
                // The lazy pattern <.*?> removes each tag separately, so "<b>Done</b>" becomes
                // "Done". Entities such as &amp; remain as written, because the text is not
                // decoded.
                string retVal = value?.ToString() ?? " ";
                
                // Clean any HTML tags before appending
                string cleanedValue = System.Text.RegularExpressions.Regex.Replace(retVal, "<.*?>", String.Empty, RegexOptions.None, TimeSpan.FromSeconds(1));
                
                paragraph.AppendText(cleanedValue);
            }

            paragraph.ApplyStyle("Normal");
        }
    }

    /// <summary>
    /// Highlights in yellow every text range whose text contains a &lt;&lt;...&gt;&gt; or {{...}}
    /// token. It visits paragraphs directly in each section body, in headers and footers, and in
    /// cells of tables placed directly in the body. Tables nested in cells or in headers are not
    /// walked. A token split across several text ranges matches none of them and stays unmarked.
    /// </summary>
    public void HighlightUnreplacedTags(WordDocument document)
    {
        var timeout = TimeSpan.FromSeconds(5);

        // Lazy quantifiers keep each match to a single token in text such as "<<A>> and <<B>>",
        // and one match is enough to highlight the whole range. The 5-second timeout bounds each
        // IsMatch call.
        var regexPattern = @"<<.+?>>|{{.+?}}";
        var regex = new Regex(regexPattern, RegexOptions.None, timeout);

        foreach (WSection section in document.Sections)
        {
            // Process Body
            IterateParagraphs(section.Body.ChildEntities.OfType<WParagraph>(), regex);

            // Process Headers and Footers
            foreach (HeaderFooter hf in section.HeadersFooters)
            {
                IterateParagraphs(hf.ChildEntities.OfType<WParagraph>(), regex);
            }

            // Process Tables in the main body (this includes cell paragraphs)
            foreach (WTable table in section.Body.ChildEntities.OfType<WTable>())
            {
                foreach (WTableRow row in table.Rows)
                {
                    foreach (WTableCell cell in row.Cells)
                    {
                        IterateParagraphs(cell.Paragraphs, regex);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Replaces pictures and shapes in body paragraphs with short text ranges. A picture is
    /// replaced only when its Title is an empty string rather than null and its width is zero or
    /// less. A shape is replaced when it has no alternative text or a zero width. Only
    /// Body.Paragraphs are scanned, so pictures inside tables, headers or footers are kept.
    /// </summary>
    public void RemoveNoDataFigures(WordDocument doocx)
    {
        foreach (WSection sections in doocx.Sections)
        {
            foreach (WParagraph paragraphs in sections.Body.Paragraphs)
            {
                for (int i = 0; i < paragraphs.ChildEntities.Count; i++)
                {
                    IEntity pEntity = paragraphs.ChildEntities[i];
                    if (pEntity is WPicture)
                    {
                        WPicture picture = (WPicture)pEntity;
                        if (picture.Title != null && (picture.Width <= 0) && (string.IsNullOrEmpty(picture.Title)))
                        {
                            paragraphs.ChildEntities.Remove(pEntity);
                            paragraphs.ChildEntities.Insert(i, new WTextRange(doocx) { Text = "[Image was missing content, replaced with text]" });
                            // Remove followed by Insert leaves the count unchanged. The decrement
                            // only makes the next pass look at the inserted text range at index i,
                            // which matches neither type and is passed over.
                            i--;
                        }
                    }
                    else if (pEntity is Shape)
                    {
                        Shape shape = (Shape)pEntity;
                        if (string.IsNullOrEmpty(shape.AlternativeText) || shape.Width == 0)
                        {
                            paragraphs.ChildEntities.Remove(pEntity);
                            paragraphs.ChildEntities.Insert(i, new WTextRange(doocx) { Text = "[Shape replaced]" });
                            i--;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes a non-generic IEnumerable so it can accept both a LINQ result and a cell's paragraph
    /// collection; OfType drops anything that is not a WParagraph. Only direct WTextRange children
    /// are checked.
    /// </summary>
    private static void IterateParagraphs(System.Collections.IEnumerable paragraphs, Regex regex)
    {
        // Process paragraphs in the main body
        var textRanges = paragraphs.OfType<WParagraph>().SelectMany(p => p.ChildEntities.OfType<WTextRange>())
                    .Where(tr => regex.IsMatch(tr.Text));

        foreach (var tr in textRanges)
        {
            // Only formatting changes inside the loop, not the child collections, so setting the
            // highlight does not disturb the enumeration.
            tr.CharacterFormat.HighlightColor = Color.Yellow;
        }
    }

    /// <summary>
    /// Maps status names to short codes. Without objectives, only the given status is mapped, so
    /// "In Remediation" gives "Rem" and an unknown status gives an empty string. With objectives,
    /// status is only checked for being non-empty, and the result comes from the objectives' own
    /// statuses instead.
    /// </summary>
    private string GetStatusAbbreviations(string? status, IEnumerable<NormalizedObjectives>? objectives = null)
    {
        if (string.IsNullOrEmpty(status)) return string.Empty;

        // ToList materializes the sequence once, so Any and the later query do not enumerate it
        // twice.
        var objList = objectives?.ToList();

        // If no objectives are provided, fall back to original behavior
        if (objList == null || !objList.Any())
        {
            return status switch
            {
                "Fully Implemented" => "I",
                "Partially Implemented" => "Part",
                "Not Implemented" => "N",
                "Not Applicable" => "NA",
                "In Remediation" => "Rem",
                "Inherited" => "Inh",
                "Planned" => "Pn",
                "Archived" => "A",
                "Risk Accepted" => "R",
                _ => string.Empty
            };
        }

        // When objectives are provided, get all objective statuses and create a comprehensive abbreviation string
        var objectiveStatuses = objList
            .Where(o => o.Status != null)
            .Select(o => o.Status)
            .Where(s => !string.IsNullOrEmpty(s))
            .Distinct()
            .Select(s => s switch
            {
                "Fully Implemented" => "I",
                "Partially Implemented" => "Part",
                "Not Implemented" => "N",
                "Not Applicable" => "NA",
                "In Remediation" => "Rem",
                "Inherited" => "Inh",
                "Planned" => "Pn",
                "Archived" => "A",
                "Risk Accepted" => "R",
                _ => string.Empty
            })
            .Where(s => !string.IsNullOrEmpty(s))
            .Distinct()
            .ToList();

        return string.Join(", ", objectiveStatuses);
    }

}
