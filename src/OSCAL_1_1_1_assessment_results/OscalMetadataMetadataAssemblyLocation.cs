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
		[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Location</b> : A physical point of present" +
			"ce, which may be associated with people, organizations, or other concepts within " +
			"the current or linked OSCAL document.")]
		[System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyLocation", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
		public class OscalMetadataMetadataAssemblyLocation {
		    
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<string> _emailAddress;
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<OscalMetadataTelephoneNumberField> _telephoneNumber;

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<string> _url;

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<OscalMetadataPropertyAssembly> _prop;
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<OscalMetadataLinkAssembly> _link;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("title")]
            public OscalMetadataMetadataAssemblyLocationTitle Title {
                get;
                set;
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("address")]
            public OscalMetadataAddressAssembly Address {
                get;
                set;
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("email-address")]
            [System.ComponentModel.DataAnnotations.RegularExpression(".+@.+")]
            public Collection<string> EmailAddress {
                get {
			        return this._emailAddress;
                }
                private set {
			        this._emailAddress = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool EmailAddressSpecified {
                get {
			        return (this.EmailAddress.Count != 0);
                }
            }

            public OscalMetadataMetadataAssemblyLocation() {
                this._emailAddress = new Collection<string>();
                this._telephoneNumber = new Collection<OscalMetadataTelephoneNumberField>();
                this._url = new Collection<string>();
                this._prop = new Collection<OscalMetadataPropertyAssembly>();
                this._link = new Collection<OscalMetadataLinkAssembly>();
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("telephone-number")]
            public Collection<OscalMetadataTelephoneNumberField> TelephoneNumber {
                get {
			        return this._telephoneNumber;
                }
                private set {
			        this._telephoneNumber = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool TelephoneNumberSpecified {
                get {
			        return (this.TelephoneNumber.Count != 0);
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("url")]
            [System.ComponentModel.DataAnnotations.RegularExpression("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
            public Collection<string> Url {
                get {
			        return this._url;
                }
                private set {
			        this._url = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool UrlSpecified {
                get {
			        return (this.Url.Count != 0);
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("prop")]
            public Collection<OscalMetadataPropertyAssembly> Prop {
                get {
			        return this._prop;
                }
                private set {
			        this._prop = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool PropSpecified {
                get {
			        return (this.Prop.Count != 0);
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("link")]
            public Collection<OscalMetadataLinkAssembly> Link {
                get {
			        return this._link;
                }
                private set {
			        this._link = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool LinkSpecified {
                get {
			        return (this.Link.Count != 0);
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("remarks")]
            [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commenta" +
                "ry about the containing object.")]
            public OscalMetadataMetadataAssemblyLocationRemarks Remarks {
                get;
                set;
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
            [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Location Universally Unique Identifie" +
                "r</b> : A unique ID for the location, for reference.")]
            [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
            [System.ComponentModel.DataAnnotations.Required()]
            public string Uuid {
                get;
                set;
            }

        }
    #pragma warning restore 1591
}
