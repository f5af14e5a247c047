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
	[XmlType("oscal-assessment-common-assessment-method-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
	[Description("Assessment Method")]
	[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Assessment_Common_Assessment_Method_ASSEMBLY {
		
		[XmlIgnore()]
		private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
		
		[XmlIgnore()]
		private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

		[XmlElement("description")]
        public Oscal_Assessment_Common_Assessment_Method_ASSEMBLYDescription Description { get; set; }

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
		/// Local constructor for Oscal_Assessment_Common_Assessment_Method_ASSEMBLY class.
		/// </summary>
		public Oscal_Assessment_Common_Assessment_Method_ASSEMBLY() {
			this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
			_link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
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
		public Oscal_Assessment_Common_Assessment_Part_ASSEMBLY Part { get; set; }

		[XmlElement("remarks")]
		[Description("Remarks")]
		public Oscal_Assessment_Common_Assessment_Method_ASSEMBLYRemarks Remarks { get; set; }

		[Required()]
		[XmlAttribute("uuid")]
		[Description("Assessment Method Universally Unique Identifier")]
		public string Uuid { get; set; }
		}
}
