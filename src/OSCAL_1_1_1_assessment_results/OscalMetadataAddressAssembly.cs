using System;
using System.Collections.ObjectModel;
namespace OSCAL_1_1_1_assessment_results
{
	#pragma warning disable 1591

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Address</b> : A postal address for the" +
			" location.")]
		[System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-address-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
		public class OscalMetadataAddressAssembly {
		    [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<string> _addrLine;

		    /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("addr-line")]
            [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
            public Collection<string> AddrLine {
                get {
			        return this._addrLine;
                }
                private set {
			        this._addrLine = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool AddrLineSpecified {
                get {
			        return (this.AddrLine.Count != 0);
                }
            }

            public OscalMetadataAddressAssembly() {
                this._addrLine = new Collection<string>();
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("city")]
            [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
            public string City {
                get;
                set;
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("state")]
            [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
            public string State {
                get;
                set;
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("postal-code")]
            [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
            public string PostalCode {
                get;
                set;
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("country")]
            [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
            public string Country {
                get;
                set;
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute("type")]
            [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Address Type</b> : Indicates the " +
                "type of address.")]
            [System.ComponentModel.DataAnnotations.RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
            public string Type {
                get;
                set;
            }
		}
    #pragma warning restore 1591
}
