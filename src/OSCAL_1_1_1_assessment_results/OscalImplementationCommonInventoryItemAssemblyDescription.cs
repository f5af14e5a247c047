namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///A summary of the inventory item stating its purpose within the system.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalImplementationCommonInventoryItemAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Inventory Item Description</b> : A" +
        " summary of the inventory item stating its purpose within the system.")]
    public class OscalImplementationCommonInventoryItemAssemblyDescription : MarkupMultilineDatatype {
    }
}
