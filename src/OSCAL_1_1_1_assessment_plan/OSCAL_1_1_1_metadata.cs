using System;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
namespace OSCAL_1_1_1_assessment_plan {
/// <summary>
///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Document Metadata</b> : Provides
/// information about the containing document, and defines concepts that are
/// shared across the document.
///</summary>
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Document Metadata</b> : Provides" +
    " information about the containing document, and defines concepts that are" +
    " shared across the document.")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-metadata-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public partial class OscalMetadataMetadataAssembly {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRevisionsRevision> _revisions;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataDocumentIdField> _documentId;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRole> _role;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyLocation> _location;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyParty> _party;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataActionAssembly> _action;

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Document Title</b> : A name
    /// given to the document, which may be used by a tool for display and
    /// navigation.
    ///</summary>
    [System.Xml.Serialization.XmlElementAttribute("title")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    public OscalMetadataMetadataAssemblyTitle Title {
        get;
        set;
    }

    [System.Xml.Serialization.XmlElementAttribute("published", DataType="dateTime")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02" +
        "-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12" +
        "][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2" +
        "[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
    public System.DateTime Published {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PublishedSpecified {
        get;
        set;
    }

    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02" +
        "-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12" +
        "][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2" +
        "[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
    [System.Xml.Serialization.XmlElementAttribute("last-modified", DataType="dateTime")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    public System.DateTime LastModified {
        get;
        set;
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Document Version</b> :
    /// Used to distinguish a specific revision of an OSCAL document
    /// from other points in the document's lifecycle.
    ///</summary>
    [System.Xml.Serialization.XmlElementAttribute("version")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
    public string Version {
        get;
        set;
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">OSCAL Version</b> : The OSCAL
    /// model version the document was authored against.
    ///</summary>
    [System.Xml.Serialization.XmlElementAttribute("oscal-version")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
    public string OscalVersion {
        get;
        set;
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">revisions</b> : A group of 'revision' elements
    ///</summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">revisions</b> : A group" +
        " of \'revision\' elements")]
    [System.Xml.Serialization.XmlArrayAttribute("revisions")]
    [System.Xml.Serialization.XmlArrayItemAttribute("revision", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRevisionsRevision> Revisions {
        get {
            return this._revisions;
        }
        private set {
            this._revisions = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RevisionsSpecified {
        get {
            return (this.Revisions.Count != 0);
        }
    }
    
    public OscalMetadataMetadataAssembly() {
        this._revisions = new System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRevisionsRevision>();
        this._documentId = new System.Collections.ObjectModel.Collection<OscalMetadataDocumentIdField>();
        this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
        this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        this._role = new System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRole>();
        this._location = new System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyLocation>();
        this._party = new System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyParty>();
        this._responsibleParty = new System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly>();
        this._action = new System.Collections.ObjectModel.Collection<OscalMetadataActionAssembly>();
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Document Identifier</b> : A
    /// document identifier qualified by an identifier scheme. A document
    /// identifier should be a globally unique identifier such as a
    /// Universal Resource Identifier (URI).
    ///</summary>
    [System.Xml.Serialization.XmlElementAttribute("document-id")]
    public System.Collections.ObjectModel.Collection<OscalMetadataDocumentIdField> DocumentId {
        get {
            return this._documentId;
        }
        private set {
            this._documentId = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DocumentIdSpecified {
        get {
            return (this.DocumentId.Count != 0);
        }
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Property</b> : An attribute,
    /// characteristic, or quality of the containing object expressed as a
    /// namespace qualified name/value pair. The value of a property is a
    /// simple scalar value, which may be expressed in the value field as a
    /// string or in the freeform property as a string, number, boolean, or
    /// array of one of those scalar types.
    ///</summary>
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

    [System.Xml.Serialization.XmlElementAttribute("role")]
    public System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRole> Role {
        get {
            return this._role;
        }
        private set {
            this._role = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RoleSpecified {
        get {
            return (this.Role.Count != 0);
        }
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Location</b> : A location,
    /// with respect to the points of contact (i.e., parties or party
    /// members).
    ///</summary>
    [System.Xml.Serialization.XmlElementAttribute("location")]
    public System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyLocation> Location {
        get {
            return this._location;
        }
        private set {
            this._location = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LocationSpecified {
        get {
            return (this.Location.Count != 0);
        }
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Party</b> : A responsible
    /// entity, which may be a person or an organization. Parties may be
    /// used to represent organizations, persons who may own or be
    /// responsible for various elements of the document and its processes.
    ///</summary>
    [System.Xml.Serialization.XmlElementAttribute("party")]
    public System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyParty> Party {
        get {
            return this._party;
        }
        private set {
            this._party = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PartySpecified {
        get {
            return (this.Party.Count != 0);
        }
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Responsible Party</b> : A
    /// single or set of responsible entities and the role(s) being performed
    /// with respect to the relevant object. Parties may be internal or
    /// external and are generally expected to be PERSONs or ORGANIZATIONs.
    ///</summary>
    [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
    public System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> ResponsibleParty {
        get {
            return this._responsibleParty;
        }
        private set {
            this._responsibleParty = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ResponsiblePartySpecified {
        get {
            return (this.ResponsibleParty.Count != 0);
        }
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Action</b> : An action applied
    /// by a role within a given party to the content.
    ///</summary>
    [System.Xml.Serialization.XmlElementAttribute("action")]
    public System.Collections.ObjectModel.Collection<OscalMetadataActionAssembly> Action {
        get {
            return this._action;
        }
        private set {
            this._action = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ActionSpecified {
        get {
            return (this.Action.Count != 0);
        }
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional
    /// commentary about the containing object.
    ///</summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additio" +
        "nal commentary about the containing object.")]
    [System.Xml.Serialization.XmlElementAttribute("remarks")]
    public OscalMetadataMetadataAssemblyRemarks Remarks {
        get;
        set;
    }
}

/// <summary>
///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Document Title</b> : A name
/// given to the document, which may be used by a tool for display and
/// navigation.
///</summary>
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Document Title</b> : A" +
    " name given to the document, which may be used by a tool fo" +
    "r display and navigation.")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public partial class OscalMetadataMetadataAssemblyTitle : MarkupLineDatatype {
}
}
