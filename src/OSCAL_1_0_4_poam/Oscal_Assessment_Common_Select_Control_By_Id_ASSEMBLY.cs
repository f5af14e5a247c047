namespace OSCAL_1_0_4_poam {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-select-control-by-id-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Select Control")]
    public partial class Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _statement_Id;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("statement-id")]
        public System.Collections.ObjectModel.Collection<string> Statement_Id {
            get {
                return this._statement_Id;
            }
            private set {
                this._statement_Id = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Statement_IdSpecified {
            get {
                return (this.Statement_Id.Count != 0);
            }
        }

        public Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY() {
            this._statement_Id = new System.Collections.ObjectModel.Collection<string>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("control-id")]
        [Required()]
        [System.ComponentModel.DescriptionAttribute("Control Identifier Reference")]
        public string Control_Id {
            get;
            set;
        }
    }
}
