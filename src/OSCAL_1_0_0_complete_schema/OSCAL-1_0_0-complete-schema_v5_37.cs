namespace OSCAL_1_0_0_complete_schema {
    /// <remarks />
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.ComponentModel.Description("Responsible Party")]
    [System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlType("oscal-metadata-responsible-party-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Responsible_Party_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<string> _party_Uuid;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        /// <remarks />
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlElement("party-uuid")]
        public System.Collections.ObjectModel.Collection<string> Party_Uuid {
            get {
                return this._party_Uuid;
            }
            set {
                this._party_Uuid = value;
            }
        }

        public Oscal_Metadata_Responsible_Party_ASSEMBLY() {
            this._party_Uuid = new System.Collections.ObjectModel.Collection<string>();
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            set {
                this._prop = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }

        /// <summary>
        /// Remarks
        /// </summary>
        /// <remarks />
        [System.Xml.Serialization.XmlElement("remarks")]
        [System.ComponentModel.Description("Remarks")]
        public Oscal_Metadata_Responsible_Party_ASSEMBLYRemarks Remarks {
            get;
            set;
        }


        /// <summary>Responsible Role</summary>
        /// <remarks />
        [System.Xml.Serialization.XmlAttribute("role-id")]
        [System.ComponentModel.Description("Responsible Role")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        public string Role_Id {
            get;
            set;
        }
    }

    /// <remarks />
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlType("Oscal_Metadata_Party_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Metadata_Party_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<object> _hr;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;

        /// <remarks />
        [System.Xml.Serialization.XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool H1Specified {
            get {
                return H1.Count != 0;
            }
        }

        public Oscal_Metadata_Party_ASSEMBLYRemarks() {
            this._h1 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._hr = new System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool H2Specified {
            get {
                return H2.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool H3Specified {
            get {
                return H3.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool H4Specified {
            get {
                return H4.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool H5Specified {
            get {
                return H5.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool H6Specified {
            get {
                return H6.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified {
            get {
                return Ul.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool OlSpecified {
            get {
                return Ol.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified {
            get {
                return Pre.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool HrSpecified {
            get {
                return Hr.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return Blockquote.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool PSpecified {
            get {
                return P.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified {
            get {
                return Table.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool ImgSpecified {
            get {
                return Img.Count != 0;
            }
        }
    }

    /// <remarks />
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.ComponentModel.Description("Telephone Number")]
    [System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlType("oscal-metadata-telephone-number-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Telephone_Number_FIELD {

        /// <remarks />
        [System.Xml.Serialization.XmlText()]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        public string Value {
            get;
            set;
        }

        /// <summary>type flag</summary>
        /// <remarks />
        [System.Xml.Serialization.XmlAttribute("type")]
        [System.ComponentModel.Description("type flag")]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        public string Type {
            get;
            set;
        }
    }

    /// <remarks />
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlType("Oscal_Metadata_Party_ASSEMBLYExternal_Id", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Party External Identifier")]
    public class Oscal_Metadata_Party_ASSEMBLYExternal_Id {

        /// <remarks />
        [System.Xml.Serialization.XmlText()]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        public string Value {
            get;
            set;
        }

        /// <summary>External Identifier Schema</summary>
        /// <remarks />
        [System.Xml.Serialization.XmlAttribute("scheme")]
        [System.ComponentModel.Description("External Identifier Schema")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.RegularExpression("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        public string Scheme {
            get;
            set;
        }
    }

    /// <remarks />
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlType("oscal-metadata-party-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Party (organization or person)")]
    public class Oscal_Metadata_Party_ASSEMBLY {

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Party_ASSEMBLYExternal_Id> _external_Id;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.ObjectModel.Collection<string> _email_Address;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Telephone_Number_FIELD> _telephone_Number;

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Address_ASSEMBLY> _address;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<string> _location_Uuid;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<string> _member_Of_Organization;

        /// <remarks />
        [System.Xml.Serialization.XmlElement("name")]
        public string Name {
            get;
            set;
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("short-name")]
        public string Short_Name {
            get;
            set;
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("external-id")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Party_ASSEMBLYExternal_Id> External_Id {
            get {
                return this._external_Id;
            }
            private set {
                this._external_Id = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool External_IdSpecified {
            get {
                return External_Id.Count != 0;
            }
        }

        public Oscal_Metadata_Party_ASSEMBLY() {
            this._external_Id = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Party_ASSEMBLYExternal_Id>();
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._email_Address = new System.Collections.ObjectModel.Collection<string>();
            this._telephone_Number = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Telephone_Number_FIELD>();
            this._address = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Address_ASSEMBLY>();
            this._location_Uuid = new System.Collections.ObjectModel.Collection<string>();
            this._member_Of_Organization = new System.Collections.ObjectModel.Collection<string>();
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("email-address")]
        public System.Collections.ObjectModel.Collection<string> Email_Address {
            get {
                return this._email_Address;
            }
            set {
                this._email_Address = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool Email_AddressSpecified {
            get {
                return Email_Address.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("telephone-number")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Telephone_Number_FIELD> Telephone_Number {
            get {
                return this._telephone_Number;
            }
            private set {
                this._telephone_Number = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool Telephone_NumberSpecified {
            get {
                return Telephone_Number.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("address")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Address_ASSEMBLY> Address {
            get {
                return this._address;
            }
            set {
                this._address = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool AddressSpecified {
            get {
                return Address.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("location-uuid")]
        public System.Collections.ObjectModel.Collection<string> Location_Uuid {
            get {
                return this._location_Uuid;
            }
            private set {
                this._location_Uuid = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool Location_UuidSpecified {
            get {
                return Location_Uuid.Count != 0;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElement("member-of-organization")]
        public System.Collections.ObjectModel.Collection<string> Member_Of_Organization {
            get {
                return this._member_Of_Organization;
            }
            private set {
                this._member_Of_Organization = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlIgnore()]
        public bool Member_Of_OrganizationSpecified {
            get {
                return Member_Of_Organization.Count != 0;
            }
        }

        /// <summary>Remarks</summary>
        /// <remarks />
        [System.Xml.Serialization.XmlElement("remarks")]
        [System.ComponentModel.Description("Remarks")]
        public Oscal_Metadata_Party_ASSEMBLYRemarks Remarks {
            get;
            set;
        }


        /// <summary>Party Type</summary>
        /// <remarks />
        [System.Xml.Serialization.XmlAttribute("type")]
        [System.ComponentModel.Description("Party Type")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        public string Type {
            get;
            set;
        }


        /// <summary>Party Universally Unique Identifier</summary>
        /// <remarks />
        [System.Xml.Serialization.XmlAttribute("uuid")]
        [System.ComponentModel.Description("Party Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}" +
            "-[0-9A-Fa-f]{12}")]
        public string Uuid {
            get;
            set;
        }
    }
}
