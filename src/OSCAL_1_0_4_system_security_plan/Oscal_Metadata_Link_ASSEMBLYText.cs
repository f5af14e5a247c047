namespace OSCAL_1_0_4_system_security_plan
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Link_ASSEMBLYText", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Link Text")]
    public partial class Oscal_Metadata_Link_ASSEMBLYText : MarkupLineDatatype
    {
        /// <remarks/>
        public Oscal_Metadata_Link_ASSEMBLYText()
        {
        }
    }
}
