using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace OSCAL_1_0_4_poam {
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType("Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
	[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks : IBlockElementGroup {
		
		[XmlIgnore()]
		private Collection<BlockElementType> _h1;
		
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

		[XmlElement("h1")]
        public Collection<BlockElementType> H1 {
            get { return this._h1; }
			private set { this._h1 = value; }
        }

		[XmlIgnore()]
		public bool H1Specified {
			get { return ((this.H1.Count != 0)); }
		}

		public Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks() {
			_h1 = new Collection<BlockElementType>();
			_h2 = new Collection<BlockElementType>();
			_h3 = new Collection<BlockElementType>();
			_h4 = new Collection<BlockElementType>();
			_h5 = new Collection<BlockElementType>();
			_h6 = new Collection<BlockElementType>();
			_p = new Collection<BlockElementType>();
			_ul = new Collection<ListType>();
			_ol = new Collection<ListType>();
			_pre = new Collection<PreformattedType>();
			_table = new Collection<TableType>();
			}

		[XmlElement("h2")]
        public Collection<BlockElementType> H2 {
            get { return this._h2; }
			private set { this._h2 = value; }
        }

		[XmlIgnore()]
		public bool H2Specified {
			get { return ((this.H2.Count != 0)); }
		}

		[XmlElement("h3")]
        public Collection<BlockElementType> H3 {
            get { return this._h3; }
			private set { this._h3 = value; }
        }

		[XmlIgnore()]
		public bool H3Specified {
			get { return ((this.H3.Count != 0)); }
		}

		[XmlElement("h4")]
        public Collection<BlockElementType> H4 {
            get { return this._h4; }
			private set { this._h4 = value; }
        }

		[XmlIgnore()]
		public bool H4Specified {
			get { return ((this.H4.Count != 0)); }
		}

		[XmlElement("h5")]
        public Collection<BlockElementType> H5 {
            get { return this._h5; }
			private set { this._h5 = value; }
        }

		[XmlIgnore()]
		public bool H5Specified {
			get { return ((this.H5.Count != 0)); }
		}

		[XmlElement("h6")]
        public Collection<BlockElementType> H6 {
            get { return this._h6; }
			private set { this._h6 = value; }
        }

		[XmlIgnore()]
		public bool H6Specified {
			get { return ((this.H6.Count != 0)); }
		}

		[XmlElement("p")]
        public Collection<BlockElementType> P {
            get { return this._p; }
			private set { this._p = value; }
        }

		[XmlIgnore()]
		public bool PSpecified {
			get { return ((this.P.Count != 0)); }
		}

		[XmlElement("ul")]
        public Collection<ListType> Ul {
            get { return this._ul; }
			private set { this._ul = value; }
        }

		[XmlIgnore()]
		public bool UlSpecified {
			get { return ((this.Ul.Count != 0)); }
		}

		[XmlElement("ol")]
        public Collection<ListType> Ol {
            get { return this._ol; }
			private set { this._ol = value; }
        }

		[XmlIgnore()]
		public bool OlSpecified {
			get { return ((this.Ol.Count != 0)); }
		}

		[XmlElement("pre")]
        public Collection<PreformattedType> Pre {
            get { return this._pre; }
			private set { this._pre = value; }
        }

		[XmlIgnore()]
		public bool PreSpecified {
			get { return ((this.Pre.Count != 0)); }
		}

		[XmlElement("table")]
        public Collection<TableType> Table {
            get { return this._table; }
			private set { this._table = value; }
        }

		[XmlIgnore()]
		public bool TableSpecified {
			get { return ((this.Table.Count != 0)); }
		}
		}
}
