namespace OSCAL_1_0_4_system_security_plan {
    /// <summary>
    /// Identifies the parameter that will be set by the enclosed value.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Set Parameter Value")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-set-parameter-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Implementation_Common_Set_Parameter_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _value;
        
        /// <summary>
        /// A parameter value or set of values.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("value")]
        public System.Collections.ObjectModel.Collection<string> Value {
            get {
                return this._value;
            }
            private set {
                this._value = value;
            }
        }
        
        public Oscal_Implementation_Common_Set_Parameter_ASSEMBLY() {
            this._value = new System.Collections.ObjectModel.Collection<string>();
        }
        
        /// <summary>
        /// Additional commentary about the containing object, concept, or
        /// activity.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Implementation_Common_Set_Parameter_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
        
        /// <summary>
        /// The parameter (ID) whose value is being set.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Parameter ID")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("param-id")]
        public string Param_Id {
            get;
            set;
        }
    }
}
