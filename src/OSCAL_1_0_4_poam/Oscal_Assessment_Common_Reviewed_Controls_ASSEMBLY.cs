namespace OSCAL_1_0_4_poam {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-reviewed-controls-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Reviewed Controls and Control Objectives")]
    public partial class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection> _control_Selection;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_Selection> _control_Objective_Selection;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYDescription Description {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }

        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._control_Selection = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection>();
            this._control_Objective_Selection = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_Selection>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("control-selection")]
        [Required()]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection> Control_Selection {
            get {
                return this._control_Selection;
            }
            private set {
                this._control_Selection = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("control-objective-selection")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_Selection> Control_Objective_Selection {
            get {
                return this._control_Objective_Selection;
            }
            private set {
                this._control_Objective_Selection = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Control_Objective_SelectionSpecified {
            get {
                return (this.Control_Objective_Selection.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
    }
}
