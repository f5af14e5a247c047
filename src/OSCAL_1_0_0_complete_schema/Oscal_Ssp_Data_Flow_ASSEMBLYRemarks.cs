namespace OSCAL_1_0_0_complete_schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml;
    using System;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;

	[SerializableAttribute()]
	[XmlTypeAttribute("Oscal_Ssp_Data_Flow_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
	[DesignerCategoryAttribute("code")]
	[DebuggerStepThrough()]
[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Ssp_Data_Flow_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {


		#region _h1
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
		#endregion

			[XmlElement("h1")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
			get { return this._h1; }
			private set { this._h1 = value; }
		}

		[XmlIgnore]
		public bool H1Specified { get { return H1.Count != 0; } }

		public Oscal_Ssp_Data_Flow_ASSEMBLYRemarks() : base() {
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
		#region _h2
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
		#endregion

			[XmlElement("h2")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
			get { return this._h2; }
			private set { this._h2 = value; }
		}

		[XmlIgnore]
		public bool H2Specified { get { return H2.Count != 0; } }

		#region _h3
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
		#endregion

			[XmlElement("h3")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
			get { return this._h3; }
			private set { this._h3 = value; }
		}

		[XmlIgnore]
		public bool H3Specified { get { return H3.Count != 0; } }

		#region _h4
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
		#endregion

			[XmlElement("h4")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
			get { return this._h4; }
			private set { this._h4 = value; }
		}

		[XmlIgnore]
		public bool H4Specified { get { return H4.Count != 0; } }

		#region _h5
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
		#endregion

			[XmlElement("h5")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
			get { return this._h5; }
			private set { this._h5 = value; }
		}

		[XmlIgnore]
		public bool H5Specified { get { return H5.Count != 0; } }

		#region _h6
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
		#endregion

			[XmlElement("h6")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
			get { return this._h6; }
			private set { this._h6 = value; }
		}

		[XmlIgnore]
		public bool H6Specified { get { return H6.Count != 0; } }

		#region _ul
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<ListType> _ul;
		#endregion

			[XmlElement("ul")]
		public System.Collections.ObjectModel.Collection<ListType> Ul {
			get { return this._ul; }
			private set { this._ul = value; }
		}

		[XmlIgnore]
		public bool UlSpecified { get { return Ul.Count != 0; } }

		#region _ol
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<OrderedListType> _ol;
		#endregion

			[XmlElement("ol")]
		public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
			get { return this._ol; }
			private set { this._ol = value; }
		}

		[XmlIgnore]
		public bool OlSpecified { get { return Ol.Count != 0; } }

		#region _pre
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
		#endregion

			[XmlElement("pre")]
		public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
			get { return this._pre; }
			private set { this._pre = value; }
		}

		[XmlIgnore]
		public bool PreSpecified { get { return Pre.Count != 0; } }

		#region _hr
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<object> _hr;
		#endregion

			[XmlElement("hr")]
		public System.Collections.ObjectModel.Collection<object> Hr {
			get { return this._hr; }
			private set { this._hr = value; }
		}

		[XmlIgnore]
		public bool HrSpecified { get { return Hr.Count != 0; } }

		#region _blockquote
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
		#endregion

			[XmlElement("blockquote")]
		public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
			get { return this._blockquote; }
			private set { this._blockquote = value; }
		}

		[XmlIgnore]
		public bool BlockquoteSpecified { get { return Blockquote.Count != 0; } }

		#region _p
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
		#endregion

			[XmlElement("p")]
		public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
			get { return this._p; }
			private set { this._p = value; }
		}

		[XmlIgnore]
		public bool PSpecified { get { return P.Count != 0; } }

		#region _table
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<TableType> _table;
		#endregion

			[XmlElement("table")]
		public System.Collections.ObjectModel.Collection<TableType> Table {
			get { return this._table; }
			private set { this._table = value; }
		}

		[XmlIgnore]
		public bool TableSpecified { get { return Table.Count != 0; } }

		#region _img
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<ImageType> _img;
		#endregion

			[XmlElement("img")]
		public System.Collections.ObjectModel.Collection<ImageType> Img {
			get { return this._img; }
			private set { this._img = value; }
		}

		[XmlIgnore]
		public bool ImgSpecified { get { return Img.Count != 0; } }
	}
}
