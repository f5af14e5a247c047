using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Xml.Schema;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace OSCAL_1_0_0_complete_schema;

/// <remarks/>
[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
[XmlType(AnonymousType=false, Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="oscal-metadata-responsible-role-ASSEMBLY")]
[Description(@"Responsible Role" )]
public partial class Oscal_Metadata_Responsible_Role_ASSEMBLY {
    
    private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
    
    private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
    
    private Collection<string> _party_Uuid;
    
    /// <remarks/>
    [XmlElement("prop")]
    public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
        get {
            return _prop;
        }
        private set {
            _prop = value;
        }
    }
    
    [XmlIgnore()]
    public bool PropSpecified {
        get {
            return (this.Prop.Count != 0);
        }
    }
    
    public Oscal_Metadata_Responsible_Role_ASSEMBLY() {
        this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
        this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
        this._party_Uuid = new Collection<string>();
    }
    
    /// <remarks/>
    [XmlElement("link")]
    public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
        get {
            return _link;
        }
        private set {
            _link = value;
        }
    }
    
    [XmlIgnore()]
    public bool LinkSpecified {
        get {
            return (this.Link.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("party-uuid")]
    public Collection<string> Party_Uuid {
        get {
            return _party_Uuid;
        }
        private set {
            _party_Uuid = value;
        }
    }
    
    [XmlIgnore()]
    public bool Party_UuidSpecified {
        get {
            return (this.Party_Uuid.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlElement("remarks")]
    [Description(@"Remarks" )]
    public Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks Remarks {
        get;
        set;
    }
    
    /// <remarks/>
    [XmlAttribute("role-id")]
    [Required()]
    [RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
    [Description(@"Responsible Role ID" )]
    public string Role_Id {
        get;
        set;
    }
}
