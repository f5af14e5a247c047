namespace OSCAL_1_0_0_complete_schema {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Assessment Platform Title")]
    public class Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformTitle : MarkupLineDatatype {
        
        public Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformTitle() {
        }
    }
}
