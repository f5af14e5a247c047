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
	[XmlType("oscal-catalog-common-parameter-selection-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
	[Description("Selection")]
	[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
	public class Oscal_Catalog_Common_Parameter_Selection_ASSEMBLY {
		
		[XmlIgnore()]
		private Collection<Oscal_Catalog_Common_Parameter_Selection_ASSEMBLYChoice> _choice;

		[XmlElement("choice")]
        public Collection<Oscal_Catalog_Common_Parameter_Selection_ASSEMBLYChoice> Choice {
            get { return this._choice; }
			private set { this._choice = value; }
        }

		[XmlIgnore()]
		public bool ChoiceSpecified {
			get { return ((this.Choice.Count != 0)); }
		}
		/// <summary>
		/// Local constructor for Oscal_Catalog_Common_Parameter_Selection_ASSEMBLY class.
		/// </summary>
		public Oscal_Catalog_Common_Parameter_Selection_ASSEMBLY() {
			this._choice = new Collection<Oscal_Catalog_Common_Parameter_Selection_ASSEMBLYChoice>();
		}

		[XmlAttribute("how-many")]
		[Description("Parameter Cardinality")]
		public string How_Many { get; set; }
		}
}
