namespace OSCAL_1_0_4_system_security_plan_v2
{
    /// <remarks>
    /// <para>Generated from XML Schema.</para>
    /// </remarks>
    #pragma warning disable // Disable all warnings

    /// <summary>
    /// Generated from type oscal-ssp-data-flow-ASSEMBLY.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.Description("Data Flow")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType("oscal-ssp-data-flow-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    public class Oscal_Ssp_Data_Flow_ASSEMBLY
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY> _diagram;

        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Ssp_Data_Flow_ASSEMBLYDescription Description
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return this.Prop.Count != 0;
            }
        }

        public Oscal_Ssp_Data_Flow_ASSEMBLY()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._diagram = new System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY>();
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return this.Link.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("diagram")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY> Diagram
        {
            get
            {
                return this._diagram;
            }
            private set
            {
                this._diagram = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiagramSpecified
        {
            get
            {
                return this.Diagram.Count != 0;
            }
        }

        [System.ComponentModel.Description("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Ssp_Data_Flow_ASSEMBLYRemarks Remarks
        {
            get;
            set;
        }
    }
}
