using System;
using System.Xml.Serialization;

namespace OSCAL_1_0_0_complete_schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Inherited Control Implementation Description")]
    public class Oscal_Ssp_By_Component_ASSEMBLYInheritedDescription : MarkupMultilineDatatype {
    }
}
