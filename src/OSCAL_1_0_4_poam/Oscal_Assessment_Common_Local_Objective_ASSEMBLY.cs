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
	[XmlType("oscal-assessment-common-local-objective-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
	[Description("Assessment-Specific Control Objective")]
	[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Assessment_Common_Local_Objective_ASSEMBLY {
		
		[XmlIgnore()]
		private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
		
		[XmlIgnore()]
		private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
		
		[XmlIgnore()]
		private Collection<Oscal_Catalog_Common_Part_ASSEMBLY> _part;

		[XmlElement("description")]
        public Oscal_Assessment_Common_Local_Objective_ASSEMBLYDescription Description { get; set; }

		[XmlElement("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get { return this._prop; }
			private set { this._prop = value; }
        }

		[XmlIgnore()]
		public bool PropSpecified {
			get { return ((this.Prop.Count != 0)); }
		}
		/// <summary>
		/// Local constructor for Oscal_Assessment_Common_Local_Objective_ASSEMBLY class.
		/// </summary>
		public Oscal_Assessment_Common_Local_Objective_ASSEMBLY() {
			this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
			_link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
			_part = new Collection<Oscal_Catalog_Common_Part_ASSEMBLY>();
			}

		[XmlElement("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get { return this._link; }
			private set { this._link = value; }
        }

		[XmlIgnore()]
		public bool LinkSpecified {
			get { return ((this.Link.Count != 0)); }
		}

		[Required()]
		[XmlElement("part")]
        public Collection<Oscal_Catalog_Common_Part_ASSEMBLY> Part {
            get { return this._part; }
			private set { this._part = value; }
        }

		[XmlElement("remarks")]
		[Description("Remarks")]
		public Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks Remarks { get; set; }

		[Required()]
		[XmlAttribute("control-id")]
		[Description("Control Identifier Reference")]
		public string Control_Id { get; set; }
		}
}
