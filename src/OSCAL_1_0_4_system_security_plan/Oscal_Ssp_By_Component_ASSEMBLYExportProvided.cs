using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;


namespace OSCAL_1_0_4_system_security_plan {
    
    
    /// <summary>
    /// Provided Control Implementation
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="Oscal_Ssp_By_Component_ASSEMBLYExportProvided")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Provided Control Implementation")]
    public class Oscal_Ssp_By_Component_ASSEMBLYExportProvided {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;

        [System.Xml.Serialization.XmlElement(ElementName="description")]
        [Required()]
        public Oscal_Ssp_By_Component_ASSEMBLYExportProvidedDescription Description {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElement(ElementName="prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        /// <summary>
        /// Provided Control Implementation
        /// </summary>
        public Oscal_Ssp_By_Component_ASSEMBLYExportProvided() {
            _prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _responsible_Role = new Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElement(ElementName="link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElement(ElementName="responsible-role")]
        public Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get {
                return _responsible_Role;
            }
            private set {
                _responsible_Role = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool Responsible_RoleSpecified {
            get {
                return (this.Responsible_Role.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElement(ElementName="remarks")]
        [Description("Remarks")]
        public Oscal_Ssp_By_Component_ASSEMBLYExportProvidedRemarks Remarks {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName="uuid")]
        [Required()]
        [RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Description("Provided Universally Unique Identifier")]
        public string Uuid {
            get;
            set;
        }
    }
}
