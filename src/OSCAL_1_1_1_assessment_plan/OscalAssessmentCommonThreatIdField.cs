using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_plan;

/// <summary>
/// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Threat ID</b> : A pointer, by ID, to an externally-defined threat.
/// </summary>
[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[Description(
    "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Threat ID</b> : A pointer, by ID, to an externally-defined threat.")]
[XmlType("oscal-assessment-common-threat-id-FIELD", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
public class OscalAssessmentCommonThreatIdField
{
    [RegularExpression("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
    [XmlText]
    public string? Value { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Threat Type Identification System</b> : Specifies the source of the threat information.
    /// </summary>
    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Threat Type Identification System</b> : Specifies the source of the threat information.")]
    [Required]
    [RegularExpression("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
    [XmlAttribute("system")]
    public string? System { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Threat Information Resource Reference</b> : An optional location for the threat data, from which this ID originates.
    /// </summary>
    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Threat Information Resource Reference</b> : An optional location for the threat data, from which this ID originates.")]
    [RegularExpression("\\S(.*\\S)?")]
    [XmlAttribute("href")]
    public string? Href { get; set; }
}
