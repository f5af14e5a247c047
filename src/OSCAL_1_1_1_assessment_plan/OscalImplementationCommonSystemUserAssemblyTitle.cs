namespace OSCAL_1_1_1_assessment_plan;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">User Title</b> : A name given to the" +
    " user, which may be used by a tool for display and navigation.")]
[System.Xml.Serialization.XmlTypeAttribute("OscalImplementationCommonSystemUserAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public class OscalImplementationCommonSystemUserAssemblyTitle : MarkupLineDatatype {
}
