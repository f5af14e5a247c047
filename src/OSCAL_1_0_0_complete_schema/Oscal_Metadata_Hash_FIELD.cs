using System;
using System.Xml.Serialization;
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
[XmlType(AnonymousType=false, Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="oscal-metadata-hash-FIELD")]
[Description(@"Hash" )]
public partial class Oscal_Metadata_Hash_FIELD {
    
    /// <remarks/>
    [XmlAttribute("algorithm")]
    [Required()]
    [RegularExpression(@"\S(.*\S)?")]
    [Description(@"Hash algorithm" )]
    public string Algorithm {
        get;
        set;
    }
    
    /// <remarks/>
    [XmlText()]
    [RegularExpression(@"\S(.*\S)?")]
    public string Value {
        get;
        set;
    }
}
