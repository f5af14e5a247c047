namespace OSCAL_1_0_4_poam {
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System;
    
    
    /// <summary>
    /// Mitigating Factor
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_Factor", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Description("Mitigating Factor")]
    [System.SerializableAttribute()]
    public class Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_Factor {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY> _subject;
        
        /// <summary>
        /// A summary of the impract or purpose of the mitigating factor.
        /// </summary>
        [Required()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_FactorDescription Description {
            get;
            set;
        }
        
        /// <summary>
        /// Any relevant quantitative representation of the factor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        public Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_Factor() {
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _subject = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }

        /// <summary>
        /// Subjects to which the mitigating factor applies.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("subject")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Subject_Reference_ASSEMBLY> Subject {
            get {
                return _subject;
            }
            private set {
                _subject = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return (this.Subject.Count != 0);
            }
        }
        
        /// <summary>
        /// A unique identifier for the mitigating factor.
        /// </summary>
        [Description("Mitigating Factor Universally Unique Identifier")]
        [Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid {
            get;
            set;
        }
        
        /// <summary>
        /// An identifier to associate a mitigating factor with a system implementation, such as implementation ID.
        /// </summary>
        [Description("Implementation UUID")]
        [System.Xml.Serialization.XmlAttributeAttribute("implementation-uuid")]
        public string Implementation_Uuid {
            get;
            set;
        }
    }
}
