namespace OSCAL_1_0_0_complete_schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;

	[Serializable]
	[XmlType("Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[DescriptionAttribute("title field")]
[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationTitle : MarkupLineDatatype {
		public Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationTitle() : base() {
		}
	}
}
