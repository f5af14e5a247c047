using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace OSCAL_1_0_4_poam {
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType("Oscal_Assessment_Common_Assessment_Method_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
	[Description("Assessment Method Description")]
	[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Assessment_Common_Assessment_Method_ASSEMBLYDescription : MarkupMultilineType {
		}
}
