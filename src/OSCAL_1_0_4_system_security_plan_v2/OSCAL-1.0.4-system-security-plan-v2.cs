namespace OSCAL_1_0_4_system_security_plan_v2 {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Model representing a location, such as an address or physical point of presence.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("oscal-metadata-location-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Location")]
    public class Oscal_Metadata_Location_ASSEMBLY {
        /// <summary>
        /// A name given to the location, which may be used by a tool for display and navigation.
        /// </summary>
        [XmlElementAttribute("title")]
        public Oscal_Metadata_Location_ASSEMBLYTitle Title {get; set;}
        
        /// <summary>
        /// Postal delivery information for the location.
        /// </summary>
        [XmlElementAttribute("address")]
        [Required()]
        public Oscal_Metadata_Address_ASSEMBLY Address {get; set;}

        [XmlIgnore()]
        private Collection<string> _email_Address;
        
        /// <summary>
        /// An email address as defined by RFC 5322 Section 3.4.1.
        /// </summary>
        [XmlElementAttribute("email-address")]
        public Collection<string> Email_Address {
            get {
                return _email_Address;
            }
            private set {
                _email_Address = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Email_Address collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool Email_AddressSpecified
        {
            get
            {
                return this.Email_Address.Count > 0;
            }
        }
        
        public Oscal_Metadata_Location_ASSEMBLY()
        {
            this._email_Address = new Collection<string>();
            this._telephone_Number = new Collection<Oscal_Metadata_Telephone_Number_FIELD>();
            this._url = new Collection<string>();
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }

        [XmlIgnore()]
        private Collection<Oscal_Metadata_Telephone_Number_FIELD> _telephone_Number;
        
        /// <summary>
        /// A telephone service number as defined by ITU-T E.164.
        /// </summary>
        [XmlElementAttribute("telephone-number")]
        public Collection<Oscal_Metadata_Telephone_Number_FIELD> Telephone_Number {
            get {
                return _telephone_Number;
            }
            private set {
                _telephone_Number = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Telephone_Number collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool Telephone_NumberSpecified
        {
            get
            {
                return this.Telephone_Number.Count > 0;
            }
        }

        [XmlIgnore()]
        private Collection<string> _url;
        
        /// <summary>
        /// A uniform resource locator (URL) with an IANA-registered schema that can be used to reference the location
        /// electronically.
        /// </summary>
        [XmlElementAttribute("url")]
        public Collection<string> Url {
            get {
                return _url;
            }
            private set {
                _url = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Url collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool UrlSpecified
        {
            get
            {
                return this.Url.Count > 0;
            }
        }

        [XmlIgnore()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        /// <summary>
        /// An optional set of qualifying data that provide additional context, detail, or characterization about the
        /// containing object.
        /// </summary>
        [XmlElementAttribute("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Prop collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool PropSpecified
        {
            get
            {
                return this.Prop.Count > 0;
            }
        }

        [XmlIgnore()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        /// <summary>
        /// An indication by URI fragment or relative path that there is a relevant reference elsewhere in this or
        /// another resource.
        /// </summary>
        [XmlElementAttribute("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Link collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool LinkSpecified
        {
            get
            {
                return this.Link.Count > 0;
            }
        }
        
        /// <summary>
        /// Additional notes about the containing object.
        /// </summary>
        [XmlElementAttribute("remarks")]
        [Description("Remarks")]
        public Oscal_Metadata_Location_ASSEMBLYRemarks Remarks {get; set;}
        
        /// <summary>
        /// A unique identifier that can be used to reference this defined location elsewhere in an OSCAL document. A
        /// UUID should be consistently used for a given location across revisions of the document.
        /// </summary>
        [XmlAttributeAttribute("uuid")]
        [Required()]
        [Description("Location Universally Unique Identifier")]
        public string Uuid {get; set;}
    }
    
    /// <summary>
    /// The title, heading, or name of a section.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("Oscal_Metadata_Location_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Location Title")]
    public class Oscal_Metadata_Location_ASSEMBLYTitle : MarkupLineType {
    }
    
    /// <summary>
    /// Type (and derived types) for a location's address.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("oscal-metadata-address-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Address")]
    public class Oscal_Metadata_Address_ASSEMBLY {
        
        [XmlIgnore()]
        private Collection<string> _addr_Line;
        
        /// <summary>
        /// A single line of an address.
        /// </summary>
        [XmlElementAttribute("addr-line")]
        public Collection<string> Addr_Line {
            get {
                return _addr_Line;
            }
            private set {
                _addr_Line = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Addr_Line collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool Addr_LineSpecified
        {
            get
            {
                return this.Addr_Line.Count > 0;
            }
        }
        
        public Oscal_Metadata_Address_ASSEMBLY()
        {
            this._addr_Line = new Collection<string>();
        }
        
        /// <summary>
        /// City, town or geographical region for the mailing address.
        /// </summary>
        [XmlElementAttribute("city")]
        public string City {get; set;}
        
        /// <summary>
        /// State, province or analogous geographical region for a mailing address.
        /// </summary>
        [XmlElementAttribute("state")]
        public string State {get; set;}
        
        /// <summary>
        /// Postal or ZIP code for mail delivery.
        /// </summary>
        [XmlElementAttribute("postal-code")]
        public string Postal_Code {get; set;}
        
        /// <summary>
        /// The ISO 3166-1 alpha-2 country code for the mailing address.
        /// </summary>
        [XmlElementAttribute("country")]
        public string Country {get; set;}
        
        /// <summary>
        /// Indicates the type of address.
        /// </summary>
        [XmlAttributeAttribute("type")]
        [Description("Address Type")]
        public string Type {get; set;}
    }
    
    /// <summary>
    /// Type and classifier for a phone number field.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("oscal-metadata-telephone-number-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Telephone Number")]
    public class Oscal_Metadata_Telephone_Number_FIELD {
        
        [XmlTextAttribute()]
        public string Value {get; set;}
        
        /// <summary>
        /// Indicates the type of phone number.
        /// </summary>
        [XmlAttributeAttribute("type")]
        [Description("type flag")]
        public string Type {get; set;}
    }
    
    /// <summary>
    /// Type for remarks to hold any remarks or comments about the containing object. Remarks (and other prose) support
    /// the limited use of HTML element tags to facilitate lists, tables, and other formatted elements.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("Oscal_Metadata_Location_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Metadata_Location_ASSEMBLYRemarks : IBlockElementGroup {

        [XmlIgnore()]
        private Collection<BlockElementType> _h1;
        
        /// <summary>
        /// Structured HTML H1 (heading level 1) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h1")]
        public Collection<BlockElementType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H1 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H1Specified
        {
            get
            {
                return this.H1.Count > 0;
            }
        }

        [XmlIgnore()]
        private Collection<BlockElementType> _h2;
        [XmlIgnore()]
        private Collection<BlockElementType> _h3;
        [XmlIgnore()]
        private Collection<BlockElementType> _h4;
        [XmlIgnore()]
        private Collection<BlockElementType> _h5;
        [XmlIgnore()]
        private Collection<BlockElementType> _h6;
        [XmlIgnore()]
        private Collection<BlockElementType> _p;
        [XmlIgnore()]
        private Collection<ListType> _ul;
        [XmlIgnore()]
        private Collection<ListType> _ol;
        [XmlIgnore()]
        private Collection<PreformattedType> _pre;
        [XmlIgnore()]
        private Collection<TableType> _table;
        
        public Oscal_Metadata_Location_ASSEMBLYRemarks()
        {
            this._h1 = new Collection<BlockElementType>();
            this._h2 = new Collection<BlockElementType>();
            this._h3 = new Collection<BlockElementType>();
            this._h4 = new Collection<BlockElementType>();
            this._h5 = new Collection<BlockElementType>();
            this._h6 = new Collection<BlockElementType>();
            this._p = new Collection<BlockElementType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<ListType>();
            this._pre = new Collection<PreformattedType>();
            this._table = new Collection<TableType>();
        }
        
        /// <summary>
        /// Structured HTML H2 (heading level 2) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h2")]
        public Collection<BlockElementType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H2 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H2Specified
        {
            get
            {
                return this.H2.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML H3 (heading level 3) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h3")]
        public Collection<BlockElementType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H3 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H3Specified
        {
            get
            {
                return this.H3.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML H4 (heading level 4) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h4")]
        public Collection<BlockElementType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H4 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H4Specified
        {
            get
            {
                return this.H4.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML H5 (heading level 5) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h5")]
        public Collection<BlockElementType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H5 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H5Specified
        {
            get
            {
                return this.H5.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML H6 (heading level 6) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h6")]
        public Collection<BlockElementType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H6 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H6Specified
        {
            get
            {
                return this.H6.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML P (paragraph) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("p")]
        public Collection<BlockElementType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the P collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool PSpecified
        {
            get
            {
                return this.P.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML unordered list to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("ul")]
        public Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Ul collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool UlSpecified
        {
            get
            {
                return this.Ul.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML ordered list (numbered) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("ol")]
        public Collection<ListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Ol collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool OlSpecified
        {
            get
            {
                return this.Ol.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML PRE (preformatted text) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("pre")]
        public Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Pre collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool PreSpecified
        {
            get
            {
                return this.Pre.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML table to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("table")]
        public Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Table collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool TableSpecified
        {
            get
            {
                return this.Table.Count > 0;
            }
        }
    }
    
    /// <summary>
    /// Model representing a party, which can be a person or an organization.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("oscal-metadata-party-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Party (organization or person)")]
    public class Oscal_Metadata_Party_ASSEMBLY {
        
        /// <summary>
        /// A name associated with the party.
        /// </summary>
        [XmlElementAttribute("name")]
        public string Name {get; set;}
        
        /// <summary>
        /// A short common name, abbreviation, or acronym for the party.
        /// </summary>
        [XmlElementAttribute("short-name")]
        public string Short_Name {get; set;}

        [XmlIgnore()]
        private Collection<Oscal_Metadata_Party_ASSEMBLYExternal_Id> _external_Id;
        [XmlIgnore()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        [XmlIgnore()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        [XmlIgnore()]
        private Collection<string> _email_Address;
        [XmlIgnore()]
        private Collection<Oscal_Metadata_Telephone_Number_FIELD> _telephone_Number;
        [XmlIgnore()]
        private Collection<Oscal_Metadata_Address_ASSEMBLY> _address;
        [XmlIgnore()]
        private Collection<string> _location_Uuid;
        [XmlIgnore()]
        private Collection<string> _member_Of_Organization;
        
        /// <summary>
        /// An identifier for a person or organization using a designated scheme. e.g. an Open Researcher and
        /// Contributor ID (ORCID).
        /// </summary>
        [XmlElementAttribute("external-id")]
        public Collection<Oscal_Metadata_Party_ASSEMBLYExternal_Id> External_Id {
            get {
                return _external_Id;
            }
            private set {
                _external_Id = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the External_Id collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool External_IdSpecified
        {
            get
            {
                return this.External_Id.Count > 0;
            }
        }
        
        public Oscal_Metadata_Party_ASSEMBLY()
        {
            this._external_Id = new Collection<Oscal_Metadata_Party_ASSEMBLYExternal_Id>();
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._email_Address = new Collection<string>();
            this._telephone_Number = new Collection<Oscal_Metadata_Telephone_Number_FIELD>();
            this._address = new Collection<Oscal_Metadata_Address_ASSEMBLY>();
            this._location_Uuid = new Collection<string>();
            this._member_Of_Organization = new Collection<string>();
        }
        
        /// <summary>
        /// An optional set of qualifying data that provide additional context, detail, or characterization about the
        /// containing object.
        /// </summary>
        [XmlElementAttribute("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Prop collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool PropSpecified
        {
            get
            {
                return this.Prop.Count > 0;
            }
        }

        /// <summary>
        /// An indication by URI fragment or relative path that there is a relevant reference elsewhere in this or
        /// another resource.
        /// </summary>
        [XmlElementAttribute("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Link collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool LinkSpecified
        {
            get
            {
                return this.Link.Count > 0;
            }
        }

        /// <summary>
        /// An email address as defined by RFC 5322 Section 3.4.1.
        /// </summary>
        [XmlElementAttribute("email-address")]
        public Collection<string> Email_Address {
            get {
                return _email_Address;
            }
            private set {
                _email_Address = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Email_Address collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool Email_AddressSpecified
        {
            get
            {
                return this.Email_Address.Count > 0;
            }
        }

        /// <summary>
        /// A telephone service number as defined by ITU-T E.164.
        /// </summary>
        [XmlElementAttribute("telephone-number")]
        public Collection<Oscal_Metadata_Telephone_Number_FIELD> Telephone_Number {
            get {
                return _telephone_Number;
            }
            private set {
                _telephone_Number = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Telephone_Number collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool Telephone_NumberSpecified
        {
            get
            {
                return this.Telephone_Number.Count > 0;
            }
        }

        /// <summary>
        /// Postal delivery information for the party.
        /// </summary>
        [XmlElementAttribute("address")]
        public Collection<Oscal_Metadata_Address_ASSEMBLY> Address {
            get {
                return _address;
            }
            private set {
                _address = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Address collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool AddressSpecified
        {
            get
            {
                return this.Address.Count > 0;
            }
        }

        /// <summary>
        /// A reference to a location defined in metadata.location-uuid.
        /// </summary>
        [XmlElementAttribute("location-uuid")]
        public Collection<string> Location_Uuid {
            get {
                return _location_Uuid;
            }
            private set {
                _location_Uuid = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Location_Uuid collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool Location_UuidSpecified
        {
            get
            {
                return this.Location_Uuid.Count > 0;
            }
        }

        /// <summary>
        /// The organization that the person is a member of.
        /// </summary>
        [XmlElementAttribute("member-of-organization")]
        public Collection<string> Member_Of_Organization {
            get {
                return _member_Of_Organization;
            }
            private set {
                _member_Of_Organization = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Member_Of_Organization collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool Member_Of_OrganizationSpecified
        {
            get
            {
                return this.Member_Of_Organization.Count > 0;
            }
        }
        
        /// <summary>
        /// Additional notes about the containing object.
        /// </summary>
        [XmlElementAttribute("remarks")]
        [Description("Remarks")]
        public Oscal_Metadata_Party_ASSEMBLYRemarks Remarks {get; set;}
        
        /// <summary>
        /// A unique identifier that can be used to reference this party elsewhere in an OSCAL document. A UUID should
        /// be consistently used for a given party across revisions of the document.
        /// </summary>
        [XmlAttributeAttribute("uuid")]
        [Required()]
        [Description("Party Universally Unique Identifier")]
        public string Uuid {get; set;}
        
        /// <summary>
        /// A category describing the kind of party the object describes.
        /// </summary>
        [XmlAttributeAttribute("type")]
        [Required()]
        [Description("Party Type")]
        public string Type {get; set;}
    }
    
    /// <summary>
    /// An identifier for a person or organization using a designated scheme.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("Oscal_Metadata_Party_ASSEMBLYExternal_Id", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Party External Identifier")]
    public class Oscal_Metadata_Party_ASSEMBLYExternal_Id {
        
        /// <summary>
        /// The external identifier for the person or organization.
        /// </summary>
        [XmlTextAttribute()]
        public string Value {get; set;}
        
        /// <summary>
        /// Indicates the type of external identifier.
        ///
        /// NIST has defined the scheme "http://orcid.org/" for ORCIDs.
        /// </summary>
        [XmlAttributeAttribute("scheme")]
        [Required()]
        [Description("External Identifier Schema")]
        public string Scheme {get; set;}
    }
    
    /// <summary>
    /// Type for remarks to hold any remarks or comments about the containing object. Remarks (and other prose) support
    /// the limited use of HTML element tags to facilitate lists, tables, and other formatted elements.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("Oscal_Metadata_Party_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Metadata_Party_ASSEMBLYRemarks : IBlockElementGroup {

        [XmlIgnore()]
        private Collection<BlockElementType> _h1;
        
        /// <summary>
        /// Structured HTML H1 (heading level 1) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h1")]
        public Collection<BlockElementType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H1 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H1Specified
        {
            get
            {
                return this.H1.Count > 0;
            }
        }

        [XmlIgnore()]
        private Collection<BlockElementType> _h2;
        [XmlIgnore()]
        private Collection<BlockElementType> _h3;
        [XmlIgnore()]
        private Collection<BlockElementType> _h4;
        [XmlIgnore()]
        private Collection<BlockElementType> _h5;
        [XmlIgnore()]
        private Collection<BlockElementType> _h6;
        [XmlIgnore()]
        private Collection<BlockElementType> _p;
        [XmlIgnore()]
        private Collection<ListType> _ul;
        [XmlIgnore()]
        private Collection<ListType> _ol;
        [XmlIgnore()]
        private Collection<PreformattedType> _pre;
        [XmlIgnore()]
        private Collection<TableType> _table;
        
        public Oscal_Metadata_Party_ASSEMBLYRemarks()
        {
            this._h1 = new Collection<BlockElementType>();
            this._h2 = new Collection<BlockElementType>();
            this._h3 = new Collection<BlockElementType>();
            this._h4 = new Collection<BlockElementType>();
            this._h5 = new Collection<BlockElementType>();
            this._h6 = new Collection<BlockElementType>();
            this._p = new Collection<BlockElementType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<ListType>();
            this._pre = new Collection<PreformattedType>();
            this._table = new Collection<TableType>();
        }
        
        /// <summary>
        /// Structured HTML H2 (heading level 2) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h2")]
        public Collection<BlockElementType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H2 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H2Specified
        {
            get
            {
                return this.H2.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML H3 (heading level 3) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h3")]
        public Collection<BlockElementType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H3 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H3Specified
        {
            get
            {
                return this.H3.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML H4 (heading level 4) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h4")]
        public Collection<BlockElementType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H4 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H4Specified
        {
            get
            {
                return this.H4.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML H5 (heading level 5) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h5")]
        public Collection<BlockElementType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H5 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H5Specified
        {
            get
            {
                return this.H5.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML H6 (heading level 6) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("h6")]
        public Collection<BlockElementType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the H6 collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool H6Specified
        {
            get
            {
                return this.H6.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML P (paragraph) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("p")]
        public Collection<BlockElementType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the P collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool PSpecified
        {
            get
            {
                return this.P.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML unordered list to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("ul")]
        public Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Ul collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool UlSpecified
        {
            get
            {
                return this.Ul.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML ordered list (numbered) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("ol")]
        public Collection<ListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Ol collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool OlSpecified
        {
            get
            {
                return this.Ol.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML PRE (preformatted text) to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("pre")]
        public Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Pre collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool PreSpecified
        {
            get
            {
                return this.Pre.Count > 0;
            }
        }

        /// <summary>
        /// Structured HTML table to be used within the containing block element.
        /// </summary>
        [XmlElementAttribute("table")]
        public Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Table collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool TableSpecified
        {
            get
            {
                return this.Table.Count > 0;
            }
        }
    }

    /// <summary>
    /// Model representing a responsible party, including role and symbolic party reference for the entity being
    /// responsible.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("oscal-metadata-responsible-party-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Responsible Party")]
    public class Oscal_Metadata_Responsible_Party_ASSEMBLY {

        [XmlIgnore()]
        private Collection<string> _party_Uuid;
        [XmlIgnore()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        [XmlIgnore()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        /// <summary>
        /// A reference to apply this responsibility to the role within this context.
        /// </summary>
        [XmlElementAttribute("party-uuid")]
        [Required()]
        public Collection<string> Party_Uuid {
            get {
                return _party_Uuid;
            }
            private set {
                _party_Uuid = value;
            }
        }
        
        public Oscal_Metadata_Responsible_Party_ASSEMBLY()
        {
            this._party_Uuid = new Collection<string>();
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
        
        /// <summary>
        /// An optional set of qualifying data that provide additional context, detail, or characterization about the
        /// containing object.
        /// </summary>
        [XmlElementAttribute("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Prop collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool PropSpecified
        {
            get
            {
                return this.Prop.Count > 0;
            }
        }

        /// <summary>
        /// An indication by URI fragment or relative path that there is a relevant reference elsewhere in this or
        /// another resource.
        /// </summary>
        [XmlElementAttribute("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Link collection is not empty.
        /// </summary>
        [XmlIgnore()]
        public bool LinkSpecified
        {
            get
            {
                return this.Link.Count > 0;
            }
        }
        
        /// <summary>
        /// Additional notes about the containing object.
        /// </summary>
        [XmlElementAttribute("remarks")]
        [Description("Remarks")]
        public Oscal_Metadata_Responsible_Party_ASSEMBLYRemarks Remarks {get; set;}
        
        /// <summary>
        /// A reference to the role this responsibility applies to.
        /// </summary>
        [XmlAttributeAttribute("role-id")]
        [Required()]
        [Description("Responsible Role")]
        public string Role_Id {get; set;}
    }
}
