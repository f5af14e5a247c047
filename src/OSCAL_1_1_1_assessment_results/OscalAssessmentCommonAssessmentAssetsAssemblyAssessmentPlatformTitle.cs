namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    [Serializable()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Platform Title</b> : The title or name " +
        "for the assessment platform.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformTitle : MarkupLineDatatype {
    }
}
