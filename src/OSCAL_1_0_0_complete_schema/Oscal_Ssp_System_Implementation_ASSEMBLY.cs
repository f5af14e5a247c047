namespace OSCAL_1_0_0_complete_schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml;
    using System;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;

	[SerializableAttribute()]
	[XmlTypeAttribute("oscal-ssp-system-implementation-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
	[DesignerCategoryAttribute("code")]
	[DebuggerStepThrough()]
	[DescriptionAttribute("System Implementation")]
[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Ssp_System_Implementation_ASSEMBLY {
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

		public Oscal_Ssp_System_Implementation_ASSEMBLY() : base() {
			this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
this._leveraged_Authorization = new System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization>();
this._user = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_User_ASSEMBLY>();
this._component = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY>();
this._inventory_Item = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY>();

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

		#region _leveraged_Authorization
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization> _leveraged_Authorization;
		#endregion

			[XmlElement("leveraged-authorization")]
		public System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization> Leveraged_Authorization {
			get { return this._leveraged_Authorization; }
			private set { this._leveraged_Authorization = value; }
		}

		[XmlIgnore]
		public bool Leveraged_AuthorizationSpecified { get { return Leveraged_Authorization.Count != 0; } }

		#region _user
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_User_ASSEMBLY> _user;
		#endregion

			[XmlElement("user")]
		[Required()]
		public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_User_ASSEMBLY> User {
			get { return this._user; }
			private set { this._user = value; }
		}

		#region _component
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> _component;
		#endregion

			[XmlElement("component")]
		[Required()]
		public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> Component {
			get { return this._component; }
			private set { this._component = value; }
		}

		#region _inventory_Item
		[XmlIgnore()]
		private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> _inventory_Item;
		#endregion

			[XmlElement("inventory-item")]
		public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> Inventory_Item {
			get { return this._inventory_Item; }
			private set { this._inventory_Item = value; }
		}

		[XmlIgnore]
		public bool Inventory_ItemSpecified { get { return Inventory_Item.Count != 0; } }

		[XmlElement("remarks")]
		[DescriptionAttribute("Remarks")]
		public Oscal_Ssp_System_Implementation_ASSEMBLYRemarks Remarks { get; set; }
	}
}
