using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_results;

[Serializable]
[Description(
    "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Security Assessment Results (SAR)</b> : Security assessment results, such as those provided by a FedRAMP assessor in the FedRAMP Security Assessment Report."
)]
[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[XmlType("oscal-ar-assessment-results-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlRoot("assessment-results", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
public class OscalArAssessmentResultsAssembly
{
    [XmlIgnore]
    private Collection<OscalArResultAssembly> _result;
    [XmlIgnore]
    private Collection<OscalMetadataBackMatterAssemblyResource> _backMatter;

    [Required]
    [XmlElement("metadata")]
    public OscalMetadataMetadataAssembly Metadata { get; set; }

    [Required]
    [XmlElement("import-ap")]
    public OscalArImportApAssembly ImportAp { get; set; }

    [XmlElement("local-definitions")]
    public OscalArAssessmentResultsAssemblyLocalDefinitions LocalDefinitions { get; set; }

    [Required]
    [XmlElement("result")]
    public Collection<OscalArResultAssembly> Result
    {
        get { return this._result; }

        set { this._result = value; }
    }

    public OscalArAssessmentResultsAssembly()
    {
        this._result = new Collection<OscalArResultAssembly>();
        this._backMatter = new Collection<OscalMetadataBackMatterAssemblyResource>();
    }

    [XmlArray("back-matter")]
    [XmlArrayItem("resource", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public Collection<OscalMetadataBackMatterAssemblyResource> BackMatter
    {
        get { return this._backMatter; }

        private set { this._backMatter = value; }
    }

    [XmlIgnore]
    public bool BackMatterSpecified
    {
        get { return this.BackMatter.Count != 0; }
    }

    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Results Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this assessment results instance in this or other OSCAL instances. The locally defined UUID of the assessment result can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document."
    )]
    [RegularExpression(
        "[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}"
    )]
    [Required]
    [XmlAttribute("uuid")]
    public string Uuid { get; set; }
}

[Serializable]
[Description(
    "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Document Metadata</b> : Provides information about the containing document, and defines concepts that are shared across the document."
)]
[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[XmlType("oscal-metadata-metadata-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class OscalMetadataMetadataAssembly
{
    [XmlIgnore]
    private Collection<OscalMetadataMetadataAssemblyRevisionsRevision> _revisions;
    [XmlIgnore]
    private Collection<OscalMetadataDocumentIdField> _documentId;
    [XmlIgnore]
    private Collection<OscalMetadataPropertyAssembly> _prop;
    [XmlIgnore]
    private Collection<OscalMetadataLinkAssembly> _link;
    [XmlIgnore]
    private Collection<OscalMetadataMetadataAssemblyRole> _role;
    [XmlIgnore]
    private Collection<OscalMetadataMetadataAssemblyLocation> _location;
    [XmlIgnore]
    private Collection<OscalMetadataMetadataAssemblyParty> _party;
    [XmlIgnore]
    private Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;
    [XmlIgnore]
    private Collection<OscalMetadataActionAssembly> _action;

    [Required]
    [XmlElement("title")]
    public OscalMetadataMetadataAssemblyTitle Title { get; set; }

    [RegularExpression(
        "(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))"
    )]
    [XmlElement("published", DataType = "dateTime")]
    public DateTime Published { get; set; }

    [XmlIgnore]
    public bool PublishedSpecified { get; set; }

    [RegularExpression(
        "(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))"
    )]
    [Required]
    [XmlElement("last-modified", DataType = "dateTime")]
    public DateTime LastModified { get; set; }

    [RegularExpression("\\S(.*\\S)?")]
    [Required]
    [XmlElement("version")]
    public string Version { get; set; }

    [RegularExpression("\\S(.*\\S)?")]
    [Required]
    [XmlElement("oscal-version")]
    public string OscalVersion { get; set; }

    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">revisions</b> : A group of 'revision' elements"
    )]
    [XmlArray("revisions")]
    [XmlArrayItem("revision", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public Collection<OscalMetadataMetadataAssemblyRevisionsRevision> Revisions
    {
        get { return this._revisions; }

        private set { this._revisions = value; }
    }

    [XmlIgnore]
    public bool RevisionsSpecified
    {
        get { return this.Revisions.Count != 0; }
    }

    public OscalMetadataMetadataAssembly()
    {
        this._revisions = new Collection<OscalMetadataMetadataAssemblyRevisionsRevision>();
        this._documentId = new Collection<OscalMetadataDocumentIdField>();
        this._prop = new Collection<OscalMetadataPropertyAssembly>();
        this._link = new Collection<OscalMetadataLinkAssembly>();
        this._role = new Collection<OscalMetadataMetadataAssemblyRole>();
        this._location = new Collection<OscalMetadataMetadataAssemblyLocation>();
        this._party = new Collection<OscalMetadataMetadataAssemblyParty>();
        this._responsibleParty = new Collection<OscalMetadataResponsiblePartyAssembly>();
        this._action = new Collection<OscalMetadataActionAssembly>();
    }

    [XmlElement("document-id")]
    public Collection<OscalMetadataDocumentIdField> DocumentId
    {
        get { return this._documentId; }

        private set { this._documentId = value; }
    }

    [XmlIgnore]
    public bool DocumentIdSpecified
    {
        get { return this.DocumentId.Count != 0; }
    }

    [XmlElement("prop")]
    public Collection<OscalMetadataPropertyAssembly> Prop
    {
        get { return this._prop; }

        private set { this._prop = value; }
    }

    [XmlIgnore]
    public bool PropSpecified
    {
        get { return this.Prop.Count != 0; }
    }

    [XmlElement("link")]
    public Collection<OscalMetadataLinkAssembly> Link
    {
        get { return this._link; }

        private set { this._link = value; }
    }

    [XmlIgnore]
    public bool LinkSpecified
    {
        get { return this.Link.Count != 0; }
    }

    [XmlElement("role")]
    public Collection<OscalMetadataMetadataAssemblyRole> Role
    {
        get { return this._role; }

        private set { this._role = value; }
    }

    [XmlIgnore]
    public bool RoleSpecified
    {
        get { return this.Role.Count != 0; }
    }

    [XmlElement("location")]
    public Collection<OscalMetadataMetadataAssemblyLocation> Location
    {
        get { return this._location; }

        private set { this._location = value; }
    }

    [XmlIgnore]
    public bool LocationSpecified
    {
        get { return this.Location.Count != 0; }
    }

    [XmlElement("party")]
    public Collection<OscalMetadataMetadataAssemblyParty> Party
    {
        get { return this._party; }

        private set { this._party = value; }
    }

    [XmlIgnore]
    public bool PartySpecified
    {
        get { return this.Party.Count != 0; }
    }

    [XmlElement("responsible-party")]
    public Collection<OscalMetadataResponsiblePartyAssembly> ResponsibleParty
    {
        get { return this._responsibleParty; }

        private set { this._responsibleParty = value; }
    }

    [XmlIgnore]
    public bool ResponsiblePartySpecified
    {
        get { return this.ResponsibleParty.Count != 0; }
    }

    [XmlElement("action")]
    public Collection<OscalMetadataActionAssembly> Action
    {
        get { return this._action; }

        private set { this._action = value; }
    }

    [XmlIgnore]
    public bool ActionSpecified
    {
        get { return this.Action.Count != 0; }
    }

    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object."
    )]
    [XmlElement("remarks")]
    public OscalMetadataMetadataAssemblyRemarks Remarks { get; set; }
}

[Serializable]
[Description(
    "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Document Title</b> : A name given to the document, which may be used by a tool for display and navigation."
)]
[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[XmlType("OscalMetadataMetadataAssemblyTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class OscalMetadataMetadataAssemblyTitle : MarkupLineDatatype { }

[Serializable]
[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[XmlType("MarkupLineDatatype", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlInclude(typeof(OscalArResultAssemblyAssessmentLogEntryTitle))]
[XmlInclude(typeof(OscalArResultAssemblyTitle))]
[XmlInclude(typeof(OscalAssessmentCommonActivityAssemblyStepTitle))]
[XmlInclude(typeof(OscalAssessmentCommonActivityAssemblyTitle))]
[XmlInclude(typeof(OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformTitle))]
[XmlInclude(typeof(OscalAssessmentCommonAssessmentPartAssemblyTitle))]
[XmlInclude(typeof(OscalAssessmentCommonFindingAssemblyTitle))]
[XmlInclude(typeof(OscalAssessmentCommonFindingTargetAssemblyTitle))]
[XmlInclude(typeof(OscalAssessmentCommonObservationAssemblyTitle))]
[XmlInclude(typeof(OscalAssessmentCommonResponseAssemblyRequiredAssetTitle))]
[XmlInclude(typeof(OscalAssessmentCommonResponseAssemblyTitle))]
[XmlInclude(typeof(OscalAssessmentCommonRiskAssemblyRiskLogEntryTitle))]
[XmlInclude(typeof(OscalAssessmentCommonRiskAssemblyTitle))]
[XmlInclude(typeof(OscalAssessmentCommonSubjectReferenceAssemblyTitle))]
[XmlInclude(typeof(OscalAssessmentCommonTaskAssemblyTitle))]
[XmlInclude(typeof(OscalControlCommonParameterAssemblyLabel))]
[XmlInclude(typeof(OscalControlCommonParameterSelectionAssemblyChoice))]
[XmlInclude(typeof(OscalControlCommonPartAssemblyTitle))]
[XmlInclude(typeof(OscalImplementationCommonAuthorizedPrivilegeAssemblyTitle))]
[XmlInclude(typeof(OscalImplementationCommonProtocolAssemblyTitle))]
[XmlInclude(typeof(OscalImplementationCommonSystemComponentAssemblyPurpose))]
[XmlInclude(typeof(OscalImplementationCommonSystemComponentAssemblyTitle))]
[XmlInclude(typeof(OscalImplementationCommonSystemUserAssemblyTitle))]
[XmlInclude(typeof(OscalMetadataBackMatterAssemblyResourceCitationText))]
[XmlInclude(typeof(OscalMetadataBackMatterAssemblyResourceTitle))]
[XmlInclude(typeof(OscalMetadataLinkAssemblyText))]
[XmlInclude(typeof(OscalMetadataMetadataAssemblyLocationTitle))]
[XmlInclude(typeof(OscalMetadataMetadataAssemblyRevisionsRevisionTitle))]
[XmlInclude(typeof(OscalMetadataMetadataAssemblyRoleTitle))]
[XmlInclude(typeof(OscalMetadataMetadataAssemblyTitle))]
public class MarkupLineDatatype : InlineMarkupType { }
