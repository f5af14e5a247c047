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
[XmlType(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation")]
[Description(@"Citation" )]
public partial class Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation {
    
    private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
    
    /// <remarks/>
    [XmlElement("text")]
    [Required()]
    public Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText Text {
        get;
        set;
    }
    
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
    
    private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
    
    public Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation() {
        this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
        this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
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
}
