namespace OSCAL_1_0_0_complete_schema
{
    using System.ComponentModel;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Location_ASSEMBLYTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Location Title")]
    public class Oscal_Metadata_Location_ASSEMBLYTitle : MarkupLineDatatype
    {
    }
}
