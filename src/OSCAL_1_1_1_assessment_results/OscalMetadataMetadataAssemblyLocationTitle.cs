using System;
namespace OSCAL_1_1_1_assessment_results
{
	#pragma warning disable 1591

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Location Title</b> : A name given to" +
			" the location, which may be used by a tool for display and navigation.")]
		[System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyLocationTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
		public class OscalMetadataMetadataAssemblyLocationTitle : MarkupLineDatatype {

            public OscalMetadataMetadataAssemblyLocationTitle() {
            }
		}

    #pragma warning restore 1591
}
