namespace OSCAL_1_1_1_assessment_plan {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyParty", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Party</b> : An organization or person, which may be associated with roles or other concepts within the current or linked OSCAL document.")]
    public class OscalMetadataMetadataAssemblyParty {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyPartyExternalId> _externalId;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<string> _emailAddress;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataTelephoneNumberField> _telephoneNumber;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataAddressAssembly> _address;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<string> _locationUuid;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<string> _memberOfOrganization;

        public OscalMetadataMetadataAssemblyParty() {
            this._externalId = new System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyPartyExternalId>();
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._emailAddress = new System.Collections.ObjectModel.Collection<string>();
            this._telephoneNumber = new System.Collections.ObjectModel.Collection<OscalMetadataTelephoneNumberField>();
            this._address = new System.Collections.ObjectModel.Collection<OscalMetadataAddressAssembly>();
            this._locationUuid = new System.Collections.ObjectModel.Collection<string>();
            this._memberOfOrganization = new System.Collections.ObjectModel.Collection<string>();
        }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\S(.*\S)?")]
        [XmlElement("name")]
        public string Name {
            get;
            set;
        }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\S(.*\S)?")]
        [XmlElement("short-name")]
        public string ShortName {
            get;
            set;
        }

        [XmlElement("external-id")]
        public System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyPartyExternalId> ExternalId {
            get {
                return this._externalId;
            }
            private set {
                this._externalId = value;
            }
        }
        
        [XmlIgnore()]
        public bool ExternalIdSpecified {
            get {
                return ((this.ExternalId.Count != 0));
            }
        }

        [XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return ((this.Prop.Count != 0));
            }
        }

        [XmlElement("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return ((this.Link.Count != 0));
            }
        }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@".+@.+")]
        [XmlElement("email-address")]
        public System.Collections.ObjectModel.Collection<string> EmailAddress {
            get {
                return this._emailAddress;
            }
            private set {
                this._emailAddress = value;
            }
        }
        
        [XmlIgnore()]
        public bool EmailAddressSpecified {
            get {
                return ((this.EmailAddress.Count != 0));
            }
        }

        [XmlElement("telephone-number")]
        public System.Collections.ObjectModel.Collection<OscalMetadataTelephoneNumberField> TelephoneNumber {
            get {
                return this._telephoneNumber;
            }
            private set {
                this._telephoneNumber = value;
            }
        }
        
        [XmlIgnore()]
        public bool TelephoneNumberSpecified {
            get {
                return ((this.TelephoneNumber.Count != 0));
            }
        }

        [XmlElement("address")]
        public System.Collections.ObjectModel.Collection<OscalMetadataAddressAssembly> Address {
            get {
                return this._address;
            }
            private set {
                this._address = value;
            }
        }
        
        [XmlIgnore()]
        public bool AddressSpecified {
            get {
                return ((this.Address.Count != 0));
            }
        }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [XmlElement("location-uuid")]
        public System.Collections.ObjectModel.Collection<string> LocationUuid {
            get {
                return this._locationUuid;
            }
            private set {
                this._locationUuid = value;
            }
        }
        
        [XmlIgnore()]
        public bool LocationUuidSpecified {
            get {
                return ((this.LocationUuid.Count != 0));
            }
        }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [XmlElement("member-of-organization")]
        public System.Collections.ObjectModel.Collection<string> MemberOfOrganization {
            get {
                return this._memberOfOrganization;
            }
            private set {
                this._memberOfOrganization = value;
            }
        }
        
        [XmlIgnore()]
        public bool MemberOfOrganizationSpecified {
            get {
                return ((this.MemberOfOrganization.Count != 0));
            }
        }

        [XmlElement("remarks")]
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        public OscalMetadataMetadataAssemblyPartyRemarks Remarks {
            get;
            set;
        }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
		[System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [XmlAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Party Universally Unique Identifier</b> : A unique identifier for the party.")]
        public string Uuid {
            get;
            set;
        }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\S(.*\S)?")]
		[System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [XmlAttribute("type")]
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Party Type</b> : A category describing the kind of party the object describes.")]
        public string Type {
            get;
            set;
        }
    }
}
