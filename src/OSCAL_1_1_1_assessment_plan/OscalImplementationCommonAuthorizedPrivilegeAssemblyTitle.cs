namespace OSCAL_1_1_1_assessment_plan;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Privilege Title</b> : A human reada" +
    "ble name for the privilege.")]
[System.Xml.Serialization.XmlTypeAttribute("OscalImplementationCommonAuthorizedPrivilegeAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public class OscalImplementationCommonAuthorizedPrivilegeAssemblyTitle : MarkupLineDatatype {
}
