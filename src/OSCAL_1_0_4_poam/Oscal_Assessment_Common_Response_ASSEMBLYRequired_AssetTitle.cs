namespace OSCAL_1_0_4_poam {
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    
    
    /// <summary>
    /// Title for Required Asset
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Response_ASSEMBLYRequired_AssetTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Description("Title for Required Asset")]
    [System.SerializableAttribute()]
    public class Oscal_Assessment_Common_Response_ASSEMBLYRequired_AssetTitle : MarkupLineType {
    }
}
