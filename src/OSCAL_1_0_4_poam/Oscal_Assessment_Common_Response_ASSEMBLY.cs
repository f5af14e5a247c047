namespace OSCAL_1_0_4_poam {
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System;
    
    
    /// <summary>
    /// Risk Response
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-response-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Description("Risk Response")]
    [System.SerializableAttribute()]
    public class Oscal_Assessment_Common_Response_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        /// <summary>
        /// The source of this response plan, such as policy, regulation, standard, contractual obligation, etc.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> _origin;
        
        /// <summary>
        /// Identifies an asset required to achieve remediation.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset> _required_Asset;
        
        /// <summary>
        /// Proposes a way to reduce the severity of the risk.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY> _task;
        
        /// <summary>
        /// The title of the response activity.
        /// </summary>
        [Required()]
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Response_ASSEMBLYTitle Title {
            get;
            set;
        }
        
        /// <summary>
        /// A description of the response activity. This describes how others may reproduce the response activity.
        /// </summary>
        [Required()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Response_ASSEMBLYDescription Description {
            get;
            set;
        }
        
        /// <summary>
        /// An attribute, characteristic, or quality of the response activity.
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
        
        public Oscal_Assessment_Common_Response_ASSEMBLY() {
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _origin = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY>();
            _required_Asset = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset>();
            _task = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY>();
        }
        
        /// <summary>
        /// A reference to a locally defined or external resource with a reference to a resource.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute("origin")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> Origin {
            get {
                return _origin;
            }
            private set {
                _origin = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OriginSpecified {
            get {
                return (this.Origin.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("required-asset")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Response_ASSEMBLYRequired_Asset> Required_Asset {
            get {
                return _required_Asset;
            }
            private set {
                _required_Asset = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Required_AssetSpecified {
            get {
                return (this.Required_Asset.Count != 0);
            }
        }
        
        /// <summary>
        /// A task to carry out as part of the response activity.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("task")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY> Task {
            get {
                return _task;
            }
            private set {
                _task = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaskSpecified {
            get {
                return (this.Task.Count != 0);
            }
        }
        
        [Description("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Assessment_Common_Response_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
        
        /// <summary>
        /// A unique identifier for the response. This will be consistent across updates for the same risk.
        /// </summary>
        [Description("Remediation Universally Unique Identifier")]
        [Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid {
            get;
            set;
        }
        
        /// <summary>
        /// The intent of the response to a risk. For instance: to mitigate, avoid, transfer, or accept the risk, or to explain why no response has been made for the risk. This attribute may also be used to inform limitations or nuances in the execution of the response activity, such as an acceptance response that was not approved because it did not have the proper acceptance code or a mitigating response that was only partly conducted because of funding.
        /// </summary>
        [Description("Remediation Intent")]
        [Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("lifecycle")]
        public string Lifecycle {
            get;
            set;
        }
    }
}
