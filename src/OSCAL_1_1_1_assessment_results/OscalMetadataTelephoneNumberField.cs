using System;
namespace OSCAL_1_1_1_assessment_results 
{
	#pragma warning disable 1591

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Telephone Number</b> : A telephone se" +
			"rvice number as defined by ITU-T E.164.")]
		[System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-telephone-number-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
		public class OscalMetadataTelephoneNumberField {
		    /// <remarks/>
            [System.Xml.Serialization.XmlTextAttribute()]
            [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
            public string Value {
                get;
                set;
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute("type")]
            [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">type flag</b> : Indicates the type" +
                " of phone number.")]
            [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
            public string Type {
                get;
                set;
            }
		}

	#pragma warning restore 1591
}
