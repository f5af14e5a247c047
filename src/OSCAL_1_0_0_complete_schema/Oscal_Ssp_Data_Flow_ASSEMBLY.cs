namespace OSCAL_1_0_0_complete_schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml;
    using System;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;

	[SerializableAttribute()]
	[XmlTypeAttribute("oscal-ssp-data-flow-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
	[DesignerCategoryAttribute("code")]
	[DebuggerStepThrough()]
	[DescriptionAttribute("Data Flow")]
[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Ssp_Data_Flow_ASSEMBLY {
		[XmlElement("description")]
		[Required()]
		public Oscal_Ssp_Data_Flow_ASSEMBLYDescription Description { get; set; }

		#region _prop
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
		#endregion

			[XmlElement("prop")]
		public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
			get { return this._prop; }
			private set { this._prop = value; }
		}

		[XmlIgnore]
		public bool PropSpecified { get { return Prop.Count != 0; } }

		public Oscal_Ssp_Data_Flow_ASSEMBLY() : base() {
			this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
this._diagram = new System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY>();

		}
		#region _link
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
		#endregion

			[XmlElement("link")]
		public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
			get { return this._link; }
			private set { this._link = value; }
		}

		[XmlIgnore]
		public bool LinkSpecified { get { return Link.Count != 0; } }

		#region _diagram
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY> _diagram;
		#endregion

			[XmlElement("diagram")]
		public System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY> Diagram {
			get { return this._diagram; }
			private set { this._diagram = value; }
		}

		[XmlIgnore]
		public bool DiagramSpecified { get { return Diagram.Count != 0; } }

		[XmlElement("remarks")]
		[DescriptionAttribute("Remarks")]
		public Oscal_Ssp_Data_Flow_ASSEMBLYRemarks Remarks { get; set; }
	}
}
