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
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-authorized-privilege-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Privilege")]
    public class Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<string> _function_Performed;
        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle Title {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYDescription Description {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("function-performed")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Collection<string> Function_Performed {
            get {
                return this._function_Performed;
            }
            private set {
                this._function_Performed = value;
            }
        }
        
        public Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY() {
            this._function_Performed = new Collection<string>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Privilege Title")]
    public class Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle : MarkupLineDatatype {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Privilege Description")]
    public class Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYDescription : MarkupMultilineDatatype {
    }
}
