/*
 * Builds parts of the security plan Word document by rendering content into temporary DocIO
 * documents and splicing each one into the shared _passedDoc in place of a placeholder string. The
 * three Replace*Table methods put one person first (the plan's authorizing official, information
 * system security officer or system owner), then each Teams member whose matching flag is set, and
 * write one five-row contact table per person through the Create*Table helpers. ReplaceLabControls
 * opens the blank template, groups _controls by family, and for each control writes a heading, the
 * NIST definition, implementation and inheritance text, an optional parameter table and the
 * implementation description, with parameter placeholders filled in. Errors are written to the
 * console and not rethrown, so a failed replacement leaves its placeholder text in _passedDoc.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using atlas.Models;
using Atlas.ServiceContracts;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.Drawing;
using atlas.ViewModels;


namespace atlas.Services;

/// <summary>
///     This class creates the SSP document using Syncfusion DocIO.
///     The document is created from an existing SSP document template located at
///     Resources/GeneralTemplates/RenlaRen-Exports-Template-blank.docx.
/// </summary>
public partial class SspDocBuilder : ISspDocBuilder
{
    /// <summary>
    ///     Replaces the specified text in the word document with the AO tables
    /// </summary>
    /// <param name="toReplace">The string to be replaced in the word document</param>
    private void ReplaceLabAOTable(string toReplace)
    {
        // Any exception, including one from a null SecurityPlan or a null Member on a flagged team
        // entry, skips the Replace call below, so the placeholder stays in _passedDoc unchanged.
        try
        {
            // Scratch document that collects every table; it is inserted as a whole and then
            // closed, so it must not be reused after this method.
            var replaceDoc = new WordDocument();
            // The plan's PlanAuthorizingOfficial is listed first, ahead of any team member flagged
            // as an AO.
            var creator = _passedMegaApiData.SecurityPlan.PlanAuthorizingOfficial;
            // With no authorizing official on the plan, the list holds only flagged team members;
            // if none are flagged either, the placeholder is replaced by an empty document.
            if (creator is not null)
                CreateAoTable(replaceDoc, creator.FullName, creator.JobTitle, creator.Address, creator.WorkPhone, creator.Email);

            // Teams may be null, in which case only the plan-level person is written. A team
            // member whose details match the plan-level person produces a second, identical table.
            if (Teams != null)
                foreach (var item in Teams)
                    if (item.bAO)
                        CreateAoTable(replaceDoc, item.Member.FullName, item.Member.JobTitle,
                            item.Member.Address, item.Member.WorkPhone, item.Member.Email);
            // The two false arguments make the search case-insensitive and not limited to whole
            // words, so the placeholder also matches inside longer text.
            _passedDoc.Replace(toReplace, replaceDoc, false, false);
            // Closed only after Replace has copied its content into _passedDoc; closing it earlier
            // would leave nothing to insert.
            replaceDoc.Close();
        }
        catch (Exception ex)
        {
            // Logging takes the place of rethrowing, so the build carries on with the next
            // placeholder.
            Console.WriteLine("Error message in ReplaceLabControls method: " + ex.Message + "  Field tag to replace:  " +
                              toReplace + " =>" + ex.StackTrace);
        }
    }

    /// <summary>
    ///     Replaces the specified text in the word document with the AODR tables
    /// </summary>
    /// <param name="toReplace">The string to be replaced in the word document</param>
    private void ReplaceLabAODRTable(string toReplace)
    {
        // Same flow as ReplaceLabAOTable, but each table is written by CreateAodrTable and team
        // members are chosen by bAODR.
        try
        {
            // Collects one section per person in list order, so the first table in the output is
            // always the plan-level officer when one is set.
            var replaceDoc = new WordDocument();
            // The AODR list starts with the PlanInformationSystemSecurityOfficer, not with a
            // dedicated AODR contact.
            var creator = _passedMegaApiData.SecurityPlan.PlanInformationSystemSecurityOfficer;
            if (creator is not null)
                CreateAodrTable(replaceDoc, creator.FullName, creator.JobTitle, creator.Address, creator.WorkPhone, creator.Email);

            // Null Teams is skipped, leaving only the plan-level table, or an empty replacement if
            // that person is also null.
            if (Teams != null)
                foreach (var item in Teams)
                    if (item.bAODR)
                        CreateAodrTable(replaceDoc, item.Member.FullName, item.Member.JobTitle,
                            item.Member.Address, item.Member.WorkPhone, item.Member.Email);
            // Case-insensitive, partial-word match of the placeholder, as in the other
            // Replace*Table methods.
            _passedDoc.Replace(toReplace, replaceDoc, false, false);
            replaceDoc.Close();
        }
        catch (Exception ex)
        {
            // Failures are only logged, so a missing table shows up as leftover placeholder text
            // in the output.
            Console.WriteLine("Error message in ReplaceLabControls method: " + ex.Message + "  Field tag to replace:  " +
                              toReplace + " =>" + ex.StackTrace);
        }
    }

    /// <summary>
    ///     Replaces the specified text in the word document with the system owner tables
    /// </summary>
    /// <param name="toReplace">The string to be replaced in the word document</param>
    private void ReplaceLabSOTable(string toReplace)
    {
        // Same flow as the other two Replace*Table methods, using SystemOwner and the bSystemOwner
        // flag.
        try
        {
            var replaceDoc = new WordDocument();
            // The plan's SystemOwner is written before any team member flagged as a system owner.
            var creator = _passedMegaApiData.SecurityPlan.SystemOwner;
            if (creator is not null)
                CreateSOTable(replaceDoc, creator.FullName, creator.JobTitle, creator.Address, creator.WorkPhone, creator.Email);

            // With Teams null only the plan-level owner is written; a null owner and no flagged
            // members give an empty replacement.
            if (Teams != null)
                foreach (var item in Teams)
                    if (item.bSystemOwner)
                        CreateSOTable(replaceDoc, item.Member.FullName, item.Member.JobTitle,
                            item.Member.Address, item.Member.WorkPhone, item.Member.Email);
            // Replaces the placeholder with every system owner table built above, in the order
            // they were added.
            _passedDoc.Replace(toReplace, replaceDoc, false, false);
            replaceDoc.Close();
        }
        catch (Exception ex)
        {
            // Logged and swallowed, like the other replacement methods.
            Console.WriteLine("Error message in ReplaceLabControls method: " + ex.Message + "  Field tag to replace:  " +
                              toReplace + " =>" + ex.StackTrace);
        }
    }

    /// <summary>
    /// Adds a new section to replaceDoc holding a 5-by-2 table: bold 10-point labels with a fixed
    /// background in column 0 (width 110) and the person's values in column 1 (width 360). Blank or
    /// whitespace values become a visible "&lt;&lt;Missing Data: ...&gt;&gt;" marker, except
    /// address, which is left empty. An empty paragraph follows so that consecutive tables in the
    /// same document do not run together.
    /// </summary>
    private static void CreateIssoTable(WordDocument replaceDoc, string fullName, string jobTitle, string address,
        string workPhone, string email)
    {
        var section = replaceDoc.AddSection();
        var table = section.AddTable();
        // Exactly five rows, matching the five entries of colText and rowText; adding a field
        // means changing all three together or the indexing below goes out of range.
        table.ResetCells(5, 2);

        var colText = new List<string> { "Name", "Title", "Address", "Phone Number", "Email Address" };

        // Example: a person with name "A", no job title and a blank address gives the values "A",
        // "<<Missing Data: JOBTITLE>>", "" and then the phone and email.
        var rowText = new List<string>
        {
            !string.IsNullOrWhiteSpace(fullName) ? fullName : "<<Missing Data: FULLNAME>>",
            !string.IsNullOrWhiteSpace(jobTitle) ? jobTitle : "<<Missing Data: JOBTITLE>>",
            !string.IsNullOrWhiteSpace(address) ? address : "",
            !string.IsNullOrWhiteSpace(workPhone) ? workPhone : "<<Missing Data: WORKPHONE>>",
            !string.IsNullOrWhiteSpace(email) ? email : "<<Missing Data: EMAIL>>"
        };

        // Row i pairs label colText[i] with value rowText[i], so both lists must stay in the same
        // order.
        for (var i = 0; i < colText.Count; i++)
        {
            var paragraph = table[i, 0].AddParagraph();
            var range = paragraph.AppendText(colText[i]);
            range.CharacterFormat.FontSize = 10;
            range.CharacterFormat.Bold = true;
            table[i, 0].Width = 110;
            table[i, 0].CellFormat.BackColor = Color.FromArgb(198, 217, 241);

            var paragraph2 = table[i, 1].AddParagraph();
            paragraph2.AppendText(rowText[i]);
            table[i, 1].Width = 360;
        }

        section.AddParagraph();
    }

    /// <summary>
    /// Builds the same five-row contact table as CreateIssoTable, in its own new section with a
    /// trailing empty paragraph.
    /// </summary>
    private static void CreateIssmTable(WordDocument replaceDoc, string fullName, string jobTitle, string address,
        string workPhone, string email)
    {
        var section = replaceDoc.AddSection();
        var table = section.AddTable();
        table.ResetCells(5, 2);

        var colText = new List<string> { "Name", "Title", "Address", "Phone Number", "Email Address" };

        var rowText = new List<string>
        {
            !string.IsNullOrWhiteSpace(fullName) ? fullName : "<<Missing Data: FULLNAME>>",
            !string.IsNullOrWhiteSpace(jobTitle) ? jobTitle : "<<Missing Data: JOBTITLE>>",
            !string.IsNullOrWhiteSpace(address) ? address : "",
            !string.IsNullOrWhiteSpace(workPhone) ? workPhone : "<<Missing Data: WORKPHONE>>",
            !string.IsNullOrWhiteSpace(email) ? email : "<<Missing Data: EMAIL>>"
        };

        for (var i = 0; i < colText.Count; i++)
        {
            var paragraph = table[i, 0].AddParagraph();
            var range = paragraph.AppendText(colText[i]);
            range.CharacterFormat.FontSize = 10;
            range.CharacterFormat.Bold = true;
            table[i, 0].Width = 110;
            table[i, 0].CellFormat.BackColor = Color.FromArgb(198, 217, 241);

            var paragraph2 = table[i, 1].AddParagraph();
            paragraph2.AppendText(rowText[i]);
            table[i, 1].Width = 360;
        }

        section.AddParagraph();
    }

    /// <summary>
    /// Writes one authorizing official's contact table for ReplaceLabAOTable, using the same layout
    /// and missing-data markers as CreateIssoTable.
    /// </summary>
    private static void CreateAoTable(WordDocument replaceDoc, string fullName, string jobTitle, string address,
        string workPhone, string email)
    {
        // A new section per person keeps each official's table separate inside the scratch
        // document.
        var section = replaceDoc.AddSection();
        var table = section.AddTable();
        table.ResetCells(5, 2);

        var colText = new List<string> { "Name", "Title", "Address", "Phone Number", "Email Address" };

        var rowText = new List<string>
        {
            !string.IsNullOrWhiteSpace(fullName) ? fullName : "<<Missing Data: FULLNAME>>",
            !string.IsNullOrWhiteSpace(jobTitle) ? jobTitle : "<<Missing Data: JOBTITLE>>",
            !string.IsNullOrWhiteSpace(address) ? address : "",
            !string.IsNullOrWhiteSpace(workPhone) ? workPhone : "<<Missing Data: WORKPHONE>>",
            !string.IsNullOrWhiteSpace(email) ? email : "<<Missing Data: EMAIL>>"
        };

        for (var i = 0; i < colText.Count; i++)
        {
            var paragraph = table[i, 0].AddParagraph();
            var range = paragraph.AppendText(colText[i]);
            range.CharacterFormat.FontSize = 10;
            range.CharacterFormat.Bold = true;
            table[i, 0].Width = 110;
            table[i, 0].CellFormat.BackColor = Color.FromArgb(198, 217, 241);

            var paragraph2 = table[i, 1].AddParagraph();
            paragraph2.AppendText(rowText[i]);
            table[i, 1].Width = 360;
        }

        section.AddParagraph();
    }

    /// <summary>
    /// Writes one contact table per AODR entry for ReplaceLabAODRTable, laid out like
    /// CreateIssoTable.
    /// </summary>
    private static void CreateAodrTable(WordDocument replaceDoc, string fullName, string jobTitle, string address,
        string workPhone, string email)
    {
        var section = replaceDoc.AddSection();
        var table = section.AddTable();
        table.ResetCells(5, 2);

        var colText = new List<string> { "Name", "Title", "Address", "Phone Number", "Email Address" };

        var rowText = new List<string>
        {
            !string.IsNullOrWhiteSpace(fullName) ? fullName : "<<Missing Data: FULLNAME>>",
            !string.IsNullOrWhiteSpace(jobTitle) ? jobTitle : "<<Missing Data: JOBTITLE>>",
            !string.IsNullOrWhiteSpace(address) ? address : "",
            !string.IsNullOrWhiteSpace(workPhone) ? workPhone : "<<Missing Data: WORKPHONE>>",
            !string.IsNullOrWhiteSpace(email) ? email : "<<Missing Data: EMAIL>>"
        };

        for (var i = 0; i < colText.Count; i++)
        {
            var paragraph = table[i, 0].AddParagraph();
            var range = paragraph.AppendText(colText[i]);
            range.CharacterFormat.FontSize = 10;
            range.CharacterFormat.Bold = true;
            table[i, 0].Width = 110;
            table[i, 0].CellFormat.BackColor = Color.FromArgb(198, 217, 241);

            var paragraph2 = table[i, 1].AddParagraph();
            paragraph2.AppendText(rowText[i]);
            table[i, 1].Width = 360;
        }

        section.AddParagraph();
    }

    /// <summary>
    /// Writes one system owner contact table for ReplaceLabSOTable, laid out like CreateIssoTable.
    /// </summary>
    private static void CreateSOTable(WordDocument replaceDoc, string fullName, string jobTitle, string address,
        string workPhone, string email)
    {
        var section = replaceDoc.AddSection();
        var table = section.AddTable();
        table.ResetCells(5, 2);

        var colText = new List<string> { "Name", "Title", "Address", "Phone Number", "Email Address" };

        var rowText = new List<string>
        {
            !string.IsNullOrWhiteSpace(fullName) ? fullName : "<<Missing Data: FULLNAME>>",
            !string.IsNullOrWhiteSpace(jobTitle) ? jobTitle : "<<Missing Data: JOBTITLE>>",
            !string.IsNullOrWhiteSpace(address) ? address : "",
            !string.IsNullOrWhiteSpace(workPhone) ? workPhone : "<<Missing Data: WORKPHONE>>",
            !string.IsNullOrWhiteSpace(email) ? email : "<<Missing Data: EMAIL>>"
        };

        for (var i = 0; i < colText.Count; i++)
        {
            var paragraph = table[i, 0].AddParagraph();
            var range = paragraph.AppendText(colText[i]);
            range.CharacterFormat.FontSize = 10;
            range.CharacterFormat.Bold = true;
            table[i, 0].Width = 110;
            table[i, 0].CellFormat.BackColor = Color.FromArgb(198, 217, 241);

            var paragraph2 = table[i, 1].AddParagraph();
            paragraph2.AppendText(rowText[i]);
            table[i, 1].Width = 360;
        }

        section.AddParagraph();
    }


    /// <summary>
    ///     Replaces the specified text in the word document with the processed lab SS controls
    /// </summary>
    /// <param name="toReplace">The string to be replaced in the word document</param>
    private void ReplaceLabControls(string toReplace)
    {
        try
        {
            // The relative path is resolved against the process working directory, so the
            // Resources folder must be reachable from there at run time.
            var fileStreamPath = "Resources/GeneralTemplates/RenlaRen-Exports-Template-blank.docx";
            var docStream = new FileStream(
                fileStreamPath,
                FileMode.Open, FileAccess.Read);

            // Starting from the template means its content comes before the control sections,
            // which are added as new sections after it.
            var replaceDoc = new WordDocument(docStream, FormatType.Word2019);
            // Groups by the control's Family string; each group becomes one block of output, with
            // families in the order they first appear in _controls.
            var categories = _controls.GroupBy(x => x.Value.Control.Item3.Family);

            // Add the controls of each family
            foreach (var group in categories) replaceDoc = ProcessLabSecurityControl(replaceDoc, group);

            // The whole rendered control document, template content included, takes the place of
            // the placeholder in _passedDoc.
            _passedDoc.Replace(toReplace, replaceDoc, false, false);
            replaceDoc.Close();
        }
        catch (Exception ex)
        {
            // A failure to open the template or to replace the placeholder is only logged, so the
            // placeholder stays in place.
            Console.WriteLine("Error message in ReplaceLabControls method: " + ex.Message + "  Field tag to replace:  " +
                              toReplace + " =>" + ex.StackTrace);
        }
    }

    // Method to process control groups
    private WordDocument ProcessLabSecurityControl(WordDocument replaceDoc,
        IGrouping<string, KeyValuePair<string, NormalizedControls>> group)
    {
        // An exception from any control in this family is caught here, which stops the family's
        // remaining controls but lets the caller go on with the next family.
        try
        {
            // Each family starts in its own section of replaceDoc.
            var section = replaceDoc.AddSection();
            if (section == null) 
                throw new NullReferenceException("Failed to create a section in the document.");
            Console.WriteLine("Processing group: " + group.Key);
          
          
            // Controls are written in ascending SortId, not in the order they arrive in the group.
            foreach (var item in group.OrderBy(i => i.Value.Control.Item3.SortId))
            {
                // ProcessLabControl may return a different section than it was given (when it
                // creates one for parameters), and the next control continues in that returned
                // section.
                section = ProcessLabControl(replaceDoc, section, item, group);
            }
           
            // Two empty paragraphs separate this family's last control from the next family.
            section.AddParagraph();
            section.AddParagraph();
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error adding paragraph or setting family text for group: " + group.Key + ". Exception: " +
                              ex.Message);
            Console.WriteLine("Stack Trace: " + ex.StackTrace);
        }

        // The same document instance passed in is returned, also after an error, so the caller's
        // reassignment keeps working.
        return replaceDoc;
    }

    // Method to process a single control
    private IWSection ProcessLabControl(WordDocument replaceDoc, IWSection section,
        KeyValuePair<string, NormalizedControls> item, IGrouping<string, KeyValuePair<string, NormalizedControls>> group)
    {
        // Materialized once because the parameters are used both for placeholder substitution and,
        // when present, for the parameter table.
        var parameters = item.Value.Parameters.ToArray();
        var securityControl = item.Value.Control.Item3;
        // SECTION: CONTROL IDENTIFIER
        var header = section.AddParagraph();
        // These null checks turn an unexpected DocIO result into an exception that
        // ProcessLabSecurityControl logs for the whole family.
        if (header == null)
            throw new InvalidDataException("Failed to create header paragraph.");
        header.ApplyStyle(BuiltinStyle.Heading1);
        // The control title is the Heading1 paragraph, with a fixed size, bold weight and color
        // applied over the style.
        var fidHeader = header.AppendText(securityControl.Title);
        if (fidHeader == null)
            throw new InvalidDataException("Failed to create family text.");
        fidHeader.CharacterFormat.FontSize = 13;
        fidHeader.CharacterFormat.Bold = true;
        fidHeader.CharacterFormat.TextColor = Color.FromArgb(47, 84, 150);

        // SECTION: CONTROL DESCRIPTION
        section.AddParagraph();
        var description = section.AddParagraph();
        if (description == null)
            throw new InvalidDataException("Failed to create header paragraph.");
        // Sub-heading for the control's definition text, which is written below with placeholders
        // removed or filled.
        var diaglogHeader = description.AppendText("NIST Control Definition");
        if (diaglogHeader == null)
            throw new InvalidDataException("Failed to create family text.");
        diaglogHeader.CharacterFormat.FontSize = 12;
        diaglogHeader.CharacterFormat.Italic = true;
        diaglogHeader.CharacterFormat.Bold = true;
        diaglogHeader.CharacterFormat.TextColor = Color.FromArgb(47, 84, 150);
        section.AddParagraph();
        // An empty description is replaced with "Missing Description" so the section is never
        // blank.
        var rawDescription = item.Value.Control.Item3.Description;
        if (string.IsNullOrEmpty(rawDescription)) 
            rawDescription = "Missing Description";
        // Converts the description markup to document content and fills in parameter values; see
        // BuildLabControlDescription.
        section = BuildLabControlDescription(section, rawDescription, parameters, group);
        
        section.AddParagraph();

        // SECTION: IMPLEMENTATION DETAILS HEADER
        var implHeader = section.AddParagraph();

        if (implHeader == null)
            throw new InvalidDataException("Failed to create header paragraph.");
        // If CspOrgName is null, string concatenation treats it as empty and the heading reads "
        // Implementation Details".
        var implRawText = _passedMegaApiData.SecurityPlan.CspOrgName + " Implementation Details";
        section.AddParagraph();
        // The text goes into implHeader, which was added before the empty paragraph above, so the
        // heading still comes first.
        var fid2 = implHeader.AppendText(implRawText);

        if (fid2 == null)
            throw new InvalidDataException("Failed to create family text.");
        fid2.CharacterFormat.FontSize = 12;
        fid2.CharacterFormat.Bold = true;
        fid2.CharacterFormat.TextColor = Color.FromArgb(47, 84, 150);

        // SECTION: IMPLEMENTATION TYPE HEADER
        var typeHeader = section.AddParagraph();
        var fid3 = typeHeader.AppendText("Implementation Type");
        fid3.CharacterFormat.FontSize = 12;
        fid3.CharacterFormat.TextColor = Color.FromArgb(47, 84, 150);
        // SECTION: IMPLEMENTATION TEXT
        var userDefinedParagraph = section.AddParagraph();
        // A null Responsibility is shown as "Not Specified".
        string paragraphText = item.Value.Control.Item2.Responsibility ?? "Not Specified";
        paragraphText ??= "";
        var userDefinedFid = userDefinedParagraph.AppendText(paragraphText);
        userDefinedFid.CharacterFormat.FontSize = 12;
        section.AddParagraph();

        // SECTION: INHERITANCE HEADER
        var inheritanceTitle = section.AddParagraph();
        var userDefinedFid4 = inheritanceTitle.AppendText("Inheritance Details");
        userDefinedFid4.CharacterFormat.FontSize = 12;
        userDefinedFid4.CharacterFormat.TextColor = Color.FromArgb(47, 84, 150);

        var cspImplementation = section.AddParagraph();
        // CloudImplementation, if any, is written as HTML under the inheritance heading; an empty
        // value gives an empty paragraph.
        cspImplementation.AppendHTML(XhtmlSanitizer(item.Value.Control.Item2.CloudImplementation ?? string.Empty));
        
        var inheritanceParagraph = section.AddParagraph();
        // Picks the statement to show, with the later checks taking priority: Implementation wins
        // over CustomerImplementation, which wins over CloudImplementation. Example: with only
        // Cloud and Customer set, the Customer text is used; with none set, the default sentence
        // is used.
        var rawText = "Inheritance Statement not provided";
        if (!string.IsNullOrEmpty(item.Value.Control.Item2.CloudImplementation))
        {
            rawText = item.Value.Control.Item2.CloudImplementation;
        }
        if (!string.IsNullOrEmpty(item.Value.Control.Item2.CustomerImplementation))
        {
            rawText = item.Value.Control.Item2.CustomerImplementation;
        }
        if (!string.IsNullOrEmpty(item.Value.Control.Item2.Implementation))
        {
            rawText = item.Value.Control.Item2.Implementation;
        }
        
        inheritanceParagraph.AppendHTML(XhtmlSanitizer(rawText));
        
        section.AddParagraph();
        // A new section is added to the document for every control, but it only receives content
        // when the control has parameters.
        var roSection = replaceDoc.AddSection();
        // When parameters exist, the table goes into the new section and everything after it for
        // this control, and later controls in the family, follows in that section; otherwise
        // writing carries on in the current section.
        if (parameters.Length > 0)
        {
            section = BuildLabParameterTable(roSection, parameters);
        }
        section.AddParagraph();
        // SECTION: IMPLEMENTATION DESCRIPTION
        var descHeader = section.AddParagraph();
        var diaglogHeader2 = descHeader.AppendText("Implementation Description");
        if (diaglogHeader2 == null)
            throw new InvalidDataException("Failed to create family text.");
        diaglogHeader2.CharacterFormat.FontSize = 12;
        diaglogHeader2.CharacterFormat.TextColor = Color.FromArgb(47, 84, 150);
        section.AddParagraph();
        // Implementation is also the top choice for the inheritance text above, so when it is set
        // the same statement appears twice.
        var rawImpl = item.Value.Control.Item2.Implementation;
        if (string.IsNullOrEmpty(rawImpl))
            rawImpl = "Implementation Statement not provided";
        // Runs the same placeholder processing as the definition, so parameter placeholders in the
        // implementation text are filled as well.
        section = BuildLabControlDescription(section, rawImpl, parameters, group);

        section.AddParagraph();

        // Returned so the caller keeps writing after the last content placed here.
        return section;
    }

    /// <summary>
    /// Rewrites an OSCAL-style description into XHTML and inserts it at the end of the section.
    /// Statement and objective placeholders are removed, parameter placeholders are replaced by
    /// their values, line breaks are dropped, and the result is sanitized before insertion. Each
    /// regex has a one-second timeout; a timeout exception is not caught here and reaches the
    /// caller.
    /// </summary>
    private static IWSection BuildLabControlDescription(IWSection section, string description,
        IEnumerable<NormalizedParameter> parameters, IGrouping<string, KeyValuePair<string, NormalizedControls>> group)
    {
        // Remove the statement and objective placeholders
        var updatedOsc = Regex.Replace(description, @"\{\{[^{]*?smt(\.[^}]*)?\}\}(?: *- *)?", "",
            RegexOptions.None, TimeSpan.FromMilliseconds(1000));
        // Removes list items or lists that hold only an objective placeholder. Example:
        // "<li>{{obj.1}} -</li>" is removed entirely, with its tags, so no empty bullet is left
        // behind.
        updatedOsc = Regex.Replace(updatedOsc,
            @"(?:<li>|<ul>)\s*\{\{([^}]*obj[^}]*)\}\}(?:\s*-)?\s*(?:<\/li>|<\/ul>)", "",
            RegexOptions.None, TimeSpan.FromMilliseconds(1000));
        var regex = @"\{\{([^}]*obj[^}]*)\}\}(?:\s*-)?"; // Allows an optional dash after the placeholder
        // Removes any objective placeholders left outside such list wrappers, along with a
        // following dash.
        updatedOsc = Regex.Replace(updatedOsc, regex, "", RegexOptions.None, TimeSpan.FromMilliseconds(1000));
        // The capture keeps trailing spaces before the closing braces, which is why the name is
        // trimmed before comparing.
        var regexForInsertingParam = new Regex(@"\{\{ *insert: *param, *([^}]+) *\}\}",
            RegexOptions.None, TimeSpan.FromMilliseconds(1000));
        // Replace {{insert: param, ac-01_prm_1}} with <Parameter Value>
        foreach (var parameter in parameters)
        {
            // One pass per parameter. Example: "{{ insert: param, ac-01_prm_1 }}" with a parameter
            // named "ac-01_prm_1" whose ComputedValue is "30 days" becomes "<b>30 days</b>"; with
            // an empty value the placeholder stays, wrapped in a yellow-highlighted span.
            // Placeholders naming no parameter are left unchanged and not highlighted.
            updatedOsc = regexForInsertingParam.Replace(updatedOsc, match =>
                match.Groups[1].Value.Trim() == parameter.Name
                    ? !string.IsNullOrEmpty(parameter.ComputedValue)
                        ? "<b>" + parameter.ComputedValue + "</b>"
                        : "<span style='background-color:yellow'>" + match.Value + "</span>"
                    : match.Value);
        }

        // Only the exact forms "<br>" and "<br/>" are removed; other spellings stay in the markup.
        regex = "<br>";
        updatedOsc = Regex.Replace(updatedOsc, regex, "", RegexOptions.None, TimeSpan.FromMilliseconds(1000));
        regex = "<br/>";
        updatedOsc = Regex.Replace(updatedOsc, regex, "", RegexOptions.None, TimeSpan.FromMilliseconds(1000));
        try
        {
            // Invalid markup makes InsertXHTML throw; the error is logged and the description is
            // left out, but the empty paragraph below is still added.
            section.Body.InsertXHTML(XhtmlSanitizer(
                updatedOsc));
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error adding paragraph or setting family text for group: " + group.Key + ". Exception: " +
                              ex.Message);
            Console.WriteLine("Stack Trace: " + ex.StackTrace);
        }

        section.AddParagraph();
        return section;
    }

    /// <summary>
    /// Writes a "Parameter Values" heading, a sentence naming the organization, and a grid table
    /// with one header row plus one row per parameter, then an empty paragraph.
    /// </summary>
    private IWSection BuildLabParameterTable(IWSection section, IEnumerable<NormalizedParameter> parameters)
    {
        section.AddParagraph();
        var paramHeader = section.AddParagraph();
        var diaglogHeader = paramHeader.AppendText("Parameter Values");
        if (diaglogHeader == null)
            throw new NullReferenceException("Failed to create family text.");
        diaglogHeader.CharacterFormat.FontSize = 12;
        diaglogHeader.CharacterFormat.TextColor = Color.FromArgb(47, 84, 150);
        // A null CspOrgName gives an interpolated sentence that starts with a space.
        var rawPVText = _passedMegaApiData.SecurityPlan.CspOrgName;
        var usedParams = "has assigned/selected the following parameter values for this control.";
        var additionalLine = $"{rawPVText} {usedParams}";
        var paramDesc = section.AddParagraph();
        var pvDesc = paramDesc.AppendText(additionalLine);
        pvDesc.CharacterFormat.FontSize = 11;
        pvDesc.CharacterFormat.TextColor = Color.Black;
        section.AddParagraph();
        var paramTable = section.AddTable();
        paramTable.ApplyStyle(BuiltinTableStyle.TableGrid);
        // One extra row for the header. Example: three parameters give a 4-by-2 table, with the
        // header in row 0 and parameters in rows 1 to 3.
        var rowCount = parameters.Count() + 1;
        paramTable.ResetCells(rowCount, 2);

        var paramIdText = paramTable[0, 0].AddParagraph().AppendText("Parameter ID");
        paramIdText.CharacterFormat.FontSize = 10;
        paramIdText.CharacterFormat.Bold = true;

        paramTable[0, 0].Width = 100;
        var paramValueText = paramTable[0, 1].AddParagraph().AppendText("Value");
        paramValueText.CharacterFormat.FontSize = 10;
        paramValueText.CharacterFormat.Bold = true;
        paramTable[0, 1].Width = 150;

        var r = 1;
        // Rows are filled in the order the parameters are enumerated; r starts at 1 to skip the
        // header row.
        foreach (var parameter in parameters)
        {
            paramIdText = paramTable[r, 0].AddParagraph().AppendText(parameter.Name);
            paramIdText.CharacterFormat.FontSize = 10;
            paramIdText.CharacterFormat.Bold = false;
            paramTable[r, 0].Width = 100;
            // The computed value is passed through XhtmlSanitizer and then added as plain text, so
            // it is not interpreted as markup here.
            paramValueText = paramTable[r, 1].AddParagraph().AppendText(XhtmlSanitizer(parameter.ComputedValue));
            paramValueText.CharacterFormat.FontSize = 10;
            paramValueText.CharacterFormat.Bold = false;
            paramTable[r, 1].Width = 150;

            r += 1;
        }

        section.AddParagraph();
        // Returns the same section it received, which ProcessLabControl then continues writing
        // into.
        return section;
    }
}
