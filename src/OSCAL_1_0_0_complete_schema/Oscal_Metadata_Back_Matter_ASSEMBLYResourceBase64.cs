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
[XmlType(AnonymousType=false, Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="Oscal_Metadata_Back_Matter_ASSEMBLYResourceBase64")]
[Description(@"Base64" )]
public partial class Oscal_Metadata_Back_Matter_ASSEMBLYResourceBase64 {
    
    /// <remarks/>
    [XmlAttribute("filename")]
    [RegularExpression(@"\S(.*\S)?")]
    [Description(@"File Name" )]
    public string Filename {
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
    
    /// <remarks/>
    [XmlText(DataType="base64Binary")]
    [RegularExpression(@"[0-9A-Za-z+/]+={0,2}")]
    public byte[] Value {
        get;
        set;
    }
}
