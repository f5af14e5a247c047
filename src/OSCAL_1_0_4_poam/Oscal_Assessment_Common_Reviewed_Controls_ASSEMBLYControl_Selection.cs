namespace OSCAL_1_0_4_poam {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("Assessed Controls")]
    public partial class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY> _include_Control;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY> _exclude_Control;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_SelectionDescription Description {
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

        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._include_Control = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY>();
            this._exclude_Control = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY>();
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
        [System.Xml.Serialization.XmlElementAttribute("include-all")]
        public Oscal_Catalog_Common_Include_All_ASSEMBLY Include_All {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("include-control")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY> Include_Control {
            get {
                return this._include_Control;
            }
            private set {
                this._include_Control = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Include_ControlSpecified {
            get {
                return (this.Include_Control.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("exclude-control")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY> Exclude_Control {
            get {
                return this._exclude_Control;
            }
            private set {
                this._exclude_Control = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Exclude_ControlSpecified {
            get {
                return (this.Exclude_Control.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_SelectionRemarks Remarks {
            get;
            set;
        }
    }
}
