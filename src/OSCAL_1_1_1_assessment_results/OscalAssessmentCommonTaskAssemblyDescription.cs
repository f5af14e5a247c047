namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Description</b> :
    /// A human-readable description of this task.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Description</b> : A human-readable description of this task.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonTaskAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonTaskAssemblyDescription : MarkupMultilineDatatype {
    }
}
