#pragma warning disable

namespace OSCAL_1_0_4_system_security_plan {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlType("Oscal_Metadata_Metadata_ASSEMBLYRoleRemarks", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
	public class Oscal_Metadata_Metadata_ASSEMBLYRoleRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlElement("h1")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H1
		{
			get { return _h1; }
			private set { _h1 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H1Specified
		{
			get { return this.H1.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlElement("h2")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H2
		{
			get { return _h2; }
			private set { _h2 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H2Specified
		{
			get { return this.H2.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlElement("h3")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H3
		{
			get { return _h3; }
			private set { _h3 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H3Specified
		{
			get { return this.H3.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlElement("h4")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H4
		{
			get { return _h4; }
			private set { _h4 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H4Specified
		{
			get { return this.H4.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlElement("h5")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H5
		{
			get { return _h5; }
			private set { _h5 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H5Specified
		{
			get { return this.H5.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        [System.Xml.Serialization.XmlElement("h6")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H6
		{
			get { return _h6; }
			private set { _h6 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H6Specified
		{
			get { return this.H6.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlElement("ul")]
		public System.Collections.ObjectModel.Collection<ListType> Ul
		{
			get { return _ul; }
			private set { _ul = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool UlSpecified
		{
			get { return this.Ul.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        [System.Xml.Serialization.XmlElement("ol")]
		public System.Collections.ObjectModel.Collection<OrderedListType> Ol
		{
			get { return _ol; }
			private set { _ol = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool OlSpecified
		{
			get { return this.Ol.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlElement("pre")]
		public System.Collections.ObjectModel.Collection<PreformattedType> Pre
		{
			get { return _pre; }
			private set { _pre = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool PreSpecified
		{
			get { return this.Pre.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<object> _hr;

        [System.Xml.Serialization.XmlElement("hr")]
		public System.Collections.ObjectModel.Collection<object> Hr
		{
			get { return _hr; }
			private set { _hr = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool HrSpecified
		{
			get { return this.Hr.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        [System.Xml.Serialization.XmlElement("blockquote")]
		public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote
		{
			get { return _blockquote; }
			private set { _blockquote = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool BlockquoteSpecified
		{
			get { return this.Blockquote.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        [System.Xml.Serialization.XmlElement("p")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> P
		{
			get { return _p; }
			private set { _p = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool PSpecified
		{
			get { return this.P.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlElement("table")]
		public System.Collections.ObjectModel.Collection<TableType> Table
		{
			get { return _table; }
			private set { _table = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool TableSpecified
		{
			get { return this.Table.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<ImageType> _img;

        [System.Xml.Serialization.XmlElement("img")]
		public System.Collections.ObjectModel.Collection<ImageType> Img
		{
			get { return _img; }
			private set { _img = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool ImgSpecified
		{
			get { return this.Img.Count != 0; }
		}
    
        public Oscal_Metadata_Metadata_ASSEMBLYRoleRemarks() {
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.Description("Location")]
	[System.Xml.Serialization.XmlType("Oscal_Metadata_Metadata_ASSEMBLYLocation", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
	public class Oscal_Metadata_Metadata_ASSEMBLYLocation
    {
		[System.Xml.Serialization.XmlElement("title")]
		public Oscal_Metadata_Metadata_ASSEMBLYLocationTitle Title
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement("address")]
		public Oscal_Metadata_Address_ASSEMBLY Address
		{
			get;
			set;
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<string> _email_Address;

		[System.Xml.Serialization.XmlElement("email-address")]
		public System.Collections.ObjectModel.Collection<string> Email_Address
		{
			get { return _email_Address; }
			private set { _email_Address = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool Email_AddressSpecified
		{
			get { return this.Email_Address.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<Oscal_Metadata_Telephone_Number_FIELD> _telephone_Number;

		[System.Xml.Serialization.XmlElement("telephone-number")]
		public System.Collections.ObjectModel.Collection<Oscal_Metadata_Telephone_Number_FIELD> Telephone_Number
		{
			get { return _telephone_Number; }
			private set { _telephone_Number = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool Telephone_NumberSpecified
		{
			get { return this.Telephone_Number.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<string> _url;

		[System.Xml.Serialization.XmlElement("url")]
		public System.Collections.ObjectModel.Collection<string> Url
		{
			get { return _url; }
			private set { _url = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool UrlSpecified
		{
			get { return this.Url.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

		[System.Xml.Serialization.XmlElement("prop")]
		public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
		{
			get { return _prop; }
			private set { _prop = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool PropSpecified
		{
			get { return this.Prop.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

		[System.Xml.Serialization.XmlElement("link")]
		public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
		{
			get { return _link; }
			private set { _link = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool LinkSpecified
		{
			get { return this.Link.Count != 0; }
		}

		[System.ComponentModel.Description("Remarks")]
		[System.Xml.Serialization.XmlElement("remarks")]
		public Oscal_Metadata_Metadata_ASSEMBLYLocationRemarks Remarks
		{
			get;
			set;
		}

		[System.ComponentModel.Description("Location Universally Unique Identifier")]
		[System.ComponentModel.DataAnnotations.Required()]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
		[System.Xml.Serialization.XmlAttribute("uuid")]
		public string Uuid
		{
			get;
			set;
		}
    
        public Oscal_Metadata_Metadata_ASSEMBLYLocation() {
				this._email_Address = new System.Collections.ObjectModel.Collection<string>();
				this._telephone_Number = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Telephone_Number_FIELD>();
				this._url = new System.Collections.ObjectModel.Collection<string>();
				this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
				this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.Description("Location Title")]
	[System.Xml.Serialization.XmlType("Oscal_Metadata_Metadata_ASSEMBLYLocationTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
	public class Oscal_Metadata_Metadata_ASSEMBLYLocationTitle : MarkupLineDatatype
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.Description("Address")]
	[System.Xml.Serialization.XmlType("oscal-metadata-address-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
	public class Oscal_Metadata_Address_ASSEMBLY
    {
		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<string> _addr_Line;

		[System.Xml.Serialization.XmlElement("addr-line")]
		public System.Collections.ObjectModel.Collection<string> Addr_Line
		{
			get { return _addr_Line; }
			private set { _addr_Line = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool Addr_LineSpecified
		{
			get { return this.Addr_Line.Count != 0; }
		}

		[System.Xml.Serialization.XmlElement("city")]
		public string City
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement("state")]
		public string State
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement("postal-code")]
		public string Postal_Code
		{
			get;
			set;
		}

		[System.Xml.Serialization.XmlElement("country")]
		public string Country
		{
			get;
			set;
		}

		[System.ComponentModel.Description("Address Type")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
		[System.Xml.Serialization.XmlAttribute("type")]
		public string Type
		{
			get;
			set;
		}
    
        public Oscal_Metadata_Address_ASSEMBLY() {
				this._addr_Line = new System.Collections.ObjectModel.Collection<string>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.Description("Telephone Number")]
	[System.Xml.Serialization.XmlType("oscal-metadata-telephone-number-FIELD", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
	public class Oscal_Metadata_Telephone_Number_FIELD
    {
    
		[System.ComponentModel.DataAnnotations.RegularExpression(@"\S(.*\S)?")]
		[System.Xml.Serialization.XmlText()]
		public string Value
		{
			get;
			set;
		}

		[System.ComponentModel.Description("type flag")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"\S(.*\S)?")]
		[System.Xml.Serialization.XmlAttribute("type")]
		public string Type
		{
			get;
			set;
		}
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlType("Oscal_Metadata_Metadata_ASSEMBLYLocationRemarks", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
	public class Oscal_Metadata_Metadata_ASSEMBLYLocationRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlElement("h1")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H1
		{
			get { return _h1; }
			private set { _h1 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H1Specified
		{
			get { return this.H1.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlElement("h2")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H2
		{
			get { return _h2; }
			private set { _h2 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H2Specified
		{
			get { return this.H2.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlElement("h3")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H3
		{
			get { return _h3; }
			private set { _h3 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H3Specified
		{
			get { return this.H3.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlElement("h4")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H4
		{
			get { return _h4; }
			private set { _h4 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H4Specified
		{
			get { return this.H4.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlElement("h5")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H5
		{
			get { return _h5; }
			private set { _h5 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H5Specified
		{
			get { return this.H5.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        [System.Xml.Serialization.XmlElement("h6")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H6
		{
			get { return _h6; }
			private set { _h6 = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool H6Specified
		{
			get { return this.H6.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlElement("ul")]
		public System.Collections.ObjectModel.Collection<ListType> Ul
		{
			get { return _ul; }
			private set { _ul = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool UlSpecified
		{
			get { return this.Ul.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        [System.Xml.Serialization.XmlElement("ol")]
		public System.Collections.ObjectModel.Collection<OrderedListType> Ol
		{
			get { return _ol; }
			private set { _ol = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool OlSpecified
		{
			get { return this.Ol.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlElement("pre")]
		public System.Collections.ObjectModel.Collection<PreformattedType> Pre
		{
			get { return _pre; }
			private set { _pre = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool PreSpecified
		{
			get { return this.Pre.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<object> _hr;

        [System.Xml.Serialization.XmlElement("hr")]
		public System.Collections.ObjectModel.Collection<object> Hr
		{
			get { return _hr; }
			private set { _hr = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool HrSpecified
		{
			get { return this.Hr.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        [System.Xml.Serialization.XmlElement("blockquote")]
		public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote
		{
			get { return _blockquote; }
			private set { _blockquote = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool BlockquoteSpecified
		{
			get { return this.Blockquote.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        [System.Xml.Serialization.XmlElement("p")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> P
		{
			get { return _p; }
			private set { _p = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool PSpecified
		{
			get { return this.P.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlElement("table")]
		public System.Collections.ObjectModel.Collection<TableType> Table
		{
			get { return _table; }
			private set { _table = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool TableSpecified
		{
			get { return this.Table.Count != 0; }
		}


		[System.Xml.Serialization.XmlIgnore]
		private System.Collections.ObjectModel.Collection<ImageType> _img;

        [System.Xml.Serialization.XmlElement("img")]
		public System.Collections.ObjectModel.Collection<ImageType> Img
		{
			get { return _img; }
			private set { _img = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool ImgSpecified
		{
			get { return this.Img.Count != 0; }
		}
    
        public Oscal_Metadata_Metadata_ASSEMBLYLocationRemarks() {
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
    }
}

#pragma warning restore
