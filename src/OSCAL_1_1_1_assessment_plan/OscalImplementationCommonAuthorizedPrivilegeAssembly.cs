namespace OSCAL_1_1_1_assessment_plan;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Privilege</b> : Identifies a specif" +
    "ic system privilege held by the user, along with an associated description and/o" +
    "r rationale for the privilege.")]
[System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-authorized-privilege-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public class OscalImplementationCommonAuthorizedPrivilegeAssembly {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<string> _functionPerformed;
    
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("title")]
    public OscalImplementationCommonAuthorizedPrivilegeAssemblyTitle Title { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("description")]
    public OscalImplementationCommonAuthorizedPrivilegeAssemblyDescription Description { get; set; }
    
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("function-performed")]
    public System.Collections.ObjectModel.Collection<string> FunctionPerformed {
        get {
            return this._functionPerformed;
        }
        private set {
            this._functionPerformed = value;
        }
    }
    
    public OscalImplementationCommonAuthorizedPrivilegeAssembly() {
        this._functionPerformed = new System.Collections.ObjectModel.Collection<string>();
    }
}
