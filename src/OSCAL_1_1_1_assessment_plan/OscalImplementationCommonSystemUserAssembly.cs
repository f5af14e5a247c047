namespace OSCAL_1_1_1_assessment_plan;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">System User</b> : A type of user tha" +
    "t interacts with the system based on an associated role.")]
[System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-system-user-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public class OscalImplementationCommonSystemUserAssembly {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<string> _roleId;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalImplementationCommonAuthorizedPrivilegeAssembly> _authorizedPrivilege;
    
    [System.Xml.Serialization.XmlElementAttribute("title")]
    public OscalImplementationCommonSystemUserAssemblyTitle Title { get; set; }
    
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
    [System.Xml.Serialization.XmlElementAttribute("short-name")]
    public string ShortName { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("description")]
    public OscalImplementationCommonSystemUserAssemblyDescription Description { get; set; }
    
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
    
    public OscalImplementationCommonSystemUserAssembly() {
        this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
        this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        this._roleId = new System.Collections.ObjectModel.Collection<string>();
        this._authorizedPrivilege = new System.Collections.ObjectModel.Collection<OscalImplementationCommonAuthorizedPrivilegeAssembly>();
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
    
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
    [System.Xml.Serialization.XmlElementAttribute("role-id")]
    public System.Collections.ObjectModel.Collection<string> RoleId {
        get {
            return this._roleId;
        }
        private set {
            this._roleId = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RoleIdSpecified {
        get {
            return (this.RoleId.Count != 0);
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("authorized-privilege")]
    public System.Collections.ObjectModel.Collection<OscalImplementationCommonAuthorizedPrivilegeAssembly> AuthorizedPrivilege {
        get {
            return this._authorizedPrivilege;
        }
        private set {
            this._authorizedPrivilege = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AuthorizedPrivilegeSpecified {
        get {
            return (this.AuthorizedPrivilege.Count != 0);
        }
    }
    
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentar" +
        "y about the containing object.")]
    [System.Xml.Serialization.XmlElementAttribute("remarks")]
    public OscalImplementationCommonSystemUserAssemblyRemarks Remarks { get; set; }
    
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">User Universally Unique Identifier</b>" +
        " : A machine-oriented, globally unique identifier with cross-instance scope tha" +
        "t can be used to reference this user class elsewhere in this or other OSCAL ins" +
        "tances. The locally defined UUID of the system user can be used to reference th" +
        "e data item locally or globally (e.g., in an imported OSCAL instance). This UUI" +
        "D should be assigned per-subject, which means it should be consistently used to" +
        " identify the same subject across revisions of the document.")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9" +
        "A-Fa-f]{12}")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
    public string Uuid { get; set; }
}
