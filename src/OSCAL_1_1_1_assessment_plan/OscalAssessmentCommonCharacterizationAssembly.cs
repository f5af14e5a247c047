using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_plan;

/// <summary>
/// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Characterization</b> : A collection of descriptive data about the containing object from a specific origin.
/// </summary>
[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[Description(
    "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Characterization</b> : A collection of descriptive data about the containing object from a specific origin.")]
[XmlType("oscal-assessment-common-characterization-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
public class OscalAssessmentCommonCharacterizationAssembly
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

    public OscalAssessmentCommonCharacterizationAssembly()
    {
        _prop = [];
        _link = [];
        _facet = [];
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

    [Required]
    [XmlElement("origin")]
    public OscalAssessmentCommonOriginAssembly? Origin { get; set; }

    [XmlIgnore] private Collection<OscalAssessmentCommonCharacterizationAssemblyFacet> _facet;

    [Required]
    [XmlElement("facet")]
    public Collection<OscalAssessmentCommonCharacterizationAssemblyFacet> Facet
    {
        get => _facet;
        private set => _facet = value;
    }
}
