namespace OSCAL_1_1_1_assessment_plan {
  /// <summary>
  /// Automatically generated schema type.
  /// </summary>
  /// <remarks>
  /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Inventory Item Description</b> : A summary of the inventory item stating its
  /// purpose within the system.
  /// </remarks>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute("OscalImplementationCommonInventoryItemAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Inventory Item Description</b> : A summary of t" +
    "he inventory item stating its purpose within the system.")]
  public class OscalImplementationCommonInventoryItemAssemblyDescription : MarkupMultilineDatatype {
  }
}
