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
	[XmlType("Oscal_Catalog_Common_Parameter_Selection_ASSEMBLYChoice", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
	[Description("Choice")]
	[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Catalog_Common_Parameter_Selection_ASSEMBLYChoice : MarkupLineType {
		}
}
