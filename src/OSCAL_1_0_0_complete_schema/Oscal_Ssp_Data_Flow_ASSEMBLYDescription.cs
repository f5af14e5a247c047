namespace OSCAL_1_0_0_complete_schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;

	[SerializableAttribute()]
	[XmlTypeAttribute("Oscal_Ssp_Data_Flow_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
	[DesignerCategoryAttribute("code")]
	[DebuggerStepThrough()]
	[DescriptionAttribute("Data Flow Description")]
[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Ssp_Data_Flow_ASSEMBLYDescription : MarkupMultilineDatatype {

		public Oscal_Ssp_Data_Flow_ASSEMBLYDescription() : base() {
		}
	}
}
