using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_plan;

/// <summary>
/// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Identified Risk</b> : An identified risk.
/// </summary>
[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[Description(
    "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Identified Risk</b> : An identified risk.")]
[XmlType("oscal-assessment-common-risk-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
public class OscalAssessmentCommonRiskAssembly
{
    [XmlIgnore] private Collection<OscalMetadataPropertyAssembly> _prop;

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this risk elsewhere in this or other OSCAL instances. The locally defined UUID of the risk can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
    /// </summary>
    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Risk Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this risk elsewhere in this or other OSCAL instances. The locally defined UUID of the risk can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
    [Required]
    [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
    [XmlAttribute("uuid")]
    public string? Uuid { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Title</b> : The title for this risk.
    /// </summary>
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Risk Title</b> : The title for this risk.")]
    [Required]
    [XmlElement("title")]
    public OscalAssessmentCommonRiskAssemblyTitle? Title { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Description</b> : A human-readable summary of the identified risk, to include a statement of how the risk impacts the system.
    /// </summary>
    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Risk Description</b> : A human-readable summary of the identified risk, to include a statement of how the risk impacts the system.")]
    [Required]
    [XmlElement("description", typeof(OscalAssessmentCommonRiskAssemblyDescription))]
    public OscalAssessmentCommonRiskAssemblyDescription? Description { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Statement</b> : An summary of impact for how the risk affects the system.
    /// </summary>
    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Risk Statement</b> : An summary of impact for how the risk affects the system.")]
    [Required]
    [XmlElement("statement", typeof(OscalAssessmentCommonRiskAssemblyStatement))]
    public OscalAssessmentCommonRiskAssemblyStatement? Statement { get; set; }

    [XmlElement("prop")]
    public Collection<OscalMetadataPropertyAssembly> Prop
    {
        get => _prop;
        private set => _prop = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool PropSpecified => Prop.Count != 0;

    public OscalAssessmentCommonRiskAssembly()
    {
        _prop = [];
        _link = [];
        _origin = [];
        _threatId = [];
        _characterization = [];
        _mitigatingFactor = [];
        _response = [];
        _riskLog = [];
        _relatedObservation = [];
    }

    [XmlIgnore] private Collection<OscalMetadataLinkAssembly> _link;

    [XmlElement("link")]
    public Collection<OscalMetadataLinkAssembly> Link
    {
        get => _link;
        private set => _link = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool LinkSpecified => Link.Count != 0;

    /// <summary>
    /// Gets or sets the status.
    /// </summary>
    /// <value>The status.</value>
    [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
    [Required]
    [XmlElement("status")]
    public string? Status { get; set; }

    [XmlIgnore] private Collection<OscalAssessmentCommonOriginAssembly> _origin;

    [XmlElement("origin")]
    public Collection<OscalAssessmentCommonOriginAssembly> Origin
    {
        get => _origin;
        private set => _origin = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool OriginSpecified => Origin.Count != 0;

    [XmlIgnore] private Collection<OscalAssessmentCommonThreatIdField> _threatId;

    [XmlElement("threat-id")]
    public Collection<OscalAssessmentCommonThreatIdField> ThreatId
    {
        get => _threatId;
        private set => _threatId = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool ThreatIdSpecified => ThreatId.Count != 0;

    [XmlIgnore] private Collection<OscalAssessmentCommonCharacterizationAssembly> _characterization;

    [XmlElement("characterization")]
    public Collection<OscalAssessmentCommonCharacterizationAssembly> Characterization
    {
        get => _characterization;
        private set => _characterization = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool CharacterizationSpecified => Characterization.Count != 0;

    [XmlIgnore] private Collection<OscalAssessmentCommonRiskAssemblyMitigatingFactor> _mitigatingFactor;

    [XmlElement("mitigating-factor")]
    public Collection<OscalAssessmentCommonRiskAssemblyMitigatingFactor> MitigatingFactor
    {
        get => _mitigatingFactor;
        private set => _mitigatingFactor = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool MitigatingFactorSpecified => MitigatingFactor.Count != 0;

    /// <remarks/>
    [RegularExpression("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
    [XmlElement("deadline", DataType = "dateTime")]
    public DateTime Deadline { get; set; }

    /// <remarks/>
    [XmlIgnore]
    public bool DeadlineSpecified { get; set; }

    [XmlIgnore] private Collection<OscalAssessmentCommonResponseAssembly> _response;

    [XmlElement("response")]
    public Collection<OscalAssessmentCommonResponseAssembly> Response
    {
        get => _response;
        private set => _response = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool ResponseSpecified => Response.Count != 0;

    [XmlIgnore] private Collection<OscalAssessmentCommonRiskAssemblyRiskLogEntry> _riskLog;

    [XmlArray("risk-log")]
    [XmlArrayItem("entry", typeof(OscalAssessmentCommonRiskAssemblyRiskLogEntry),
        Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public Collection<OscalAssessmentCommonRiskAssemblyRiskLogEntry> RiskLog
    {
        get => _riskLog;
        private set => _riskLog = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool RiskLogSpecified => RiskLog.Count != 0;

    [XmlIgnore] private Collection<OscalAssessmentCommonRiskAssemblyRelatedObservation> _relatedObservation;

    [XmlElement("related-observation")]
    public Collection<OscalAssessmentCommonRiskAssemblyRelatedObservation> RelatedObservation
    {
        get => _relatedObservation;
        private set => _relatedObservation = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool RelatedObservationSpecified => RelatedObservation.Count != 0;
}
