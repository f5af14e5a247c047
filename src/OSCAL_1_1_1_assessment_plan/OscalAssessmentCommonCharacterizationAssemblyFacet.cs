using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_plan;

/// <summary>
/// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Facet</b> : An individual characteristic that is part of a larger set produced by the same actor.
/// </summary>
[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[Description(
    "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Facet</b> : An individual characteristic that is part of a larger set produced by the same actor.")]
[XmlType("OscalAssessmentCommonCharacterizationAssemblyFacet", Namespace = "http://csrc.nist.gov/ns/oscal/1.0",
    AnonymousType = true)]
public class OscalAssessmentCommonCharacterizationAssemblyFacet
{
    [XmlIgnore] private Collection<OscalMetadataPropertyAssembly> _prop;

    [XmlElement("prop")]
    public Collection<OscalMetadataPropertyAssembly> Prop
    {
        get => _prop;
        private set => _prop = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool PropSpecified => Prop.Count != 0;

    public OscalAssessmentCommonCharacterizationAssemblyFacet()
    {
        _prop = [];
        _link = [];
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

    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
    [XmlElement("remarks", typeof(OscalAssessmentCommonCharacterizationAssemblyFacetRemarks))]
    public OscalAssessmentCommonCharacterizationAssemblyFacetRemarks? Remarks { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Facet Name</b> : The name of the risk metric within the specified system.
    /// </summary>
    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Facet Name</b> : The name of the risk metric within the specified system.")]
    [Required]
    [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
    [XmlAttribute("name")]
    public string? Name { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Naming System</b> : Specifies the naming system under which this risk metric is organized, which allows for the same names to be used in different systems controlled by different parties. This avoids the potential of a name clash.
    /// </summary>
    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Naming System</b> : Specifies the naming system under which this risk metric is organized, which allows for the same names to be used in different systems controlled by different parties. This avoids the potential of a name clash.")]
    [Required]
    [RegularExpression("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
    [XmlAttribute("system")]
    public string? System { get; set; }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Facet Value</b> : Indicates the value of the facet.
    /// </summary>
    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Facet Value</b> : Indicates the value of the facet.")]
    [Required]
    [RegularExpression("\\S(.*\\S)?")]
    [XmlAttribute("value")]
    public string? Value { get; set; }
}
