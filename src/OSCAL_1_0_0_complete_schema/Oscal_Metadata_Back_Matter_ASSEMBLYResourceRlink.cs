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
[XmlType(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink")]
[Description(@"Resource link" )]
public partial class Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink {
    
    private Collection<Oscal_Metadata_Hash_FIELD> _hash;
    
    /// <remarks/>
    [XmlElement("hash")]
    public Collection<Oscal_Metadata_Hash_FIELD> Hash {
        get {
            return _hash;
        }
        private set {
            _hash = value;
        }
    }
    
    [XmlIgnore()]
    public bool HashSpecified {
        get {
            return (this.Hash.Count != 0);
        }
    }
    
    /// <remarks/>
    [XmlAttribute("href")]
    [Required()]
    [RegularExpression(@"\S(.*\S)?")]
    [Description(@"Hypertext Reference" )]
    public string Href {
        get;
        set;
    }
    
    /// <remarks/>
    [XmlAttribute("media-type")]
    [RegularExpression(@"\S(.*\S)?")]
    [Description(@"Media Type" )]
    public string Media_Type {
        get;
        set;
    }
    
    public Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink() {
        this._hash = new Collection<Oscal_Metadata_Hash_FIELD>();
    }
}
