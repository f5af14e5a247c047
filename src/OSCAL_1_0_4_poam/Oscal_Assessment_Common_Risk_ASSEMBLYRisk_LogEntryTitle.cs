using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_0_4_poam {

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Title")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryTitle : MarkupLineType {
    
        
    }
}
