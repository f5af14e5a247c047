namespace OSCAL_1_0_0_complete_schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml;
    using System;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;

	[SerializableAttribute()]
	[XmlTypeAttribute("Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
	[DesignerCategoryAttribute("code")]
	[DebuggerStepThrough()]
	[DescriptionAttribute("Leveraged Authorization")]
[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization {

		[XmlElement("title")]
		[Required()]
		public Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationTitle Title { get; set; }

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

		public Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization() : base() {
			this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();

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

		[XmlElement("party-uuid")]
		[Required()]
		public string Party_Uuid { get; set; }

		[XmlElement("date-authorized", DataType="date")]
		[Required()]
		public System.DateTime Date_Authorized { get; set; }

		[XmlElement("remarks")]
		[DescriptionAttribute("Remarks")]
		public Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationRemarks Remarks { get; set; }

		[XmlAttribute("uuid")]
		[RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
		[Required()]
		[DescriptionAttribute("Leveraged Authorization Universally Unique Identifier")]
		public string Uuid { get; set; }
	}
}
