namespace OSCAL_1_1_1_assessment_plan;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment-Specific Control Objectiv" +
    "e</b> : A local definition of a control objective for this assessment. Uses cata" +
    "log syntax for control objective and assessment actions.")]
[System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-local-objective-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public class OscalAssessmentCommonLocalObjectiveAssembly {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalControlCommonPartAssembly> _part;
    
    [System.Xml.Serialization.XmlElementAttribute("description")]
    public OscalAssessmentCommonLocalObjectiveAssemblyDescription Description { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("prop")]
    public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
        get {
            return this._prop;
        }
        private set {
            this._prop = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PropSpecified {
        get {
            return (this.Prop.Count != 0);
        }
    }
    
    public OscalAssessmentCommonLocalObjectiveAssembly() {
        this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
        this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        this._part = new System.Collections.ObjectModel.Collection<OscalControlCommonPartAssembly>();
    }
    
    [System.Xml.Serialization.XmlElementAttribute("link")]
    public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
        get {
            return this._link;
        }
        private set {
            this._link = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LinkSpecified {
        get {
            return (this.Link.Count != 0);
        }
    }
    
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("part")]
    public System.Collections.ObjectModel.Collection<OscalControlCommonPartAssembly> Part {
        get {
            return this._part;
        }
        private set {
            this._part = value;
        }
    }
    
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentar" +
        "y about the containing object.")]
    [System.Xml.Serialization.XmlElementAttribute("remarks")]
    public OscalAssessmentCommonLocalObjectiveAssemblyRemarks Remarks { get; set; }
    
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Control Identifier Reference</b>" +
        " : A reference to a control with a corresponding id value. When referencing a" +
        "n externally defined control, the Control Identifier Reference must be used in" +
        " the context of the external / imported OSCAL instance (e.g., uri-reference).")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("control-id")]
    public string ControlId { get; set; }
}
