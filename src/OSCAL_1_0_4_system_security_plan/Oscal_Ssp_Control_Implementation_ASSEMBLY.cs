namespace OSCAL_1_0_4_system_security_plan {
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Control Implementation")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-ssp-control-implementation-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Ssp_Control_Implementation_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> _set_Parameter;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_Implemented_Requirement_ASSEMBLY> _implemented_Requirement;
        
        /// <summary>
        /// A description of how this control is implemented for this system.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Ssp_Control_Implementation_ASSEMBLYDescription Description {
            get;
            set;
        }
        
        /// <summary>
        /// Identifies the parameter that will be set by the enclosed value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("set-parameter")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> Set_Parameter {
            get {
                return this._set_Parameter;
            }
            private set {
                this._set_Parameter = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Set_ParameterSpecified {
            get {
                return (this.Set_Parameter.Count != 0);
            }
        }
        
        public Oscal_Ssp_Control_Implementation_ASSEMBLY() {
            this._set_Parameter = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY>();
            this._implemented_Requirement = new System.Collections.ObjectModel.Collection<Oscal_Ssp_Implemented_Requirement_ASSEMBLY>();
        }
        
        /// <summary>
        /// Identifies which statements within a control are addressed.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("implemented-requirement")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_Implemented_Requirement_ASSEMBLY> Implemented_Requirement {
            get {
                return this._implemented_Requirement;
            }
            private set {
                this._implemented_Requirement = value;
            }
        }
    }
}
