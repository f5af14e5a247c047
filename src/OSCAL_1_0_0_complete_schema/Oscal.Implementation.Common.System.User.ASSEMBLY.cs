using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_0_0_complete_schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-system-user-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("System User")]
    public class Oscal_Implementation_Common_System_User_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Implementation_Common_System_User_ASSEMBLYTitle Title {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("short-name")]
        public string Short_Name {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Implementation_Common_System_User_ASSEMBLYDescription Description {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<string> _role_Id;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY> _authorized_Privilege;
        
        public Oscal_Implementation_Common_System_User_ASSEMBLY() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._role_Id = new Collection<string>();
            this._authorized_Privilege = new Collection<Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("role-id")]
        public Collection<string> Role_Id {
            get {
                return this._role_Id;
            }
            private set {
                this._role_Id = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Role_IdSpecified {
            get {
                return this.Role_Id.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("authorized-privilege")]
        public Collection<Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY> Authorized_Privilege {
            get {
                return this._authorized_Privilege;
            }
            private set {
                this._authorized_Privilege = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Authorized_PrivilegeSpecified {
            get {
                return this.Authorized_Privilege.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [Description("Remarks")]
        public Oscal_Implementation_Common_System_User_ASSEMBLYRemarks Remarks {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-" +
            "9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Description("User Universally Unique Identifier")]
        public string Uuid {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_System_User_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("User Title")]
    public class Oscal_Implementation_Common_System_User_ASSEMBLYTitle : MarkupLineDatatype {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_System_User_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("User Description")]
    public class Oscal_Implementation_Common_System_User_ASSEMBLYDescription : MarkupMultilineDatatype {
    }
}
