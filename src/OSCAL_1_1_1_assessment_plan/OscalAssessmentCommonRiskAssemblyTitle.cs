using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_plan;

/// <summary>
/// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Title</b> : The title for this risk.
/// </summary>
[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[Description(
    "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Risk Title</b> : The title for this risk.")]
[XmlType("OscalAssessmentCommonRiskAssemblyTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
public class OscalAssessmentCommonRiskAssemblyTitle : MarkupLineDatatype
{
}
