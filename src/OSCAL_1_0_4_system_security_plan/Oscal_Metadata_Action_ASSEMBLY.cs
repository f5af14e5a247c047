using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace OSCAL_1_0_4_system_security_plan
{
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-action-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Description("Action")]
    public class Oscal_Metadata_Action_ASSEMBLY {
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [Required()]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9" +
            "A-Fa-f]{12}")]
        [Description("Action Universally Unique Identifier")]
        public string Uuid {
            get;
            set;
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("date", DataType="dateTime")]
        [RegularExpression("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((1" +
            "9|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10" +
            "|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-" +
            "9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1" +
            "[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        [Description("Action Occurrence Date")]
        public global::System.DateTime Date {
            get;
            set;
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateSpecified {
            get;
            set;
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("type")]
        [Required()]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [Description("Action Type")]
        public string Type {
            get;
            set;
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute("system")]
        [Required()]
        [RegularExpression("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [Description("Action Type System")]
        public string System {
            get;
            set;
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> Responsible_Party {
            get {
                return _responsible_Party;
            }
            private set {
                _responsible_Party = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_PartySpecified {
            get {
                return Responsible_Party.Count != 0;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("remarks")]
        [Description("Remarks")]
        public Oscal_Metadata_Action_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> _responsible_Party;
        
        public Oscal_Metadata_Action_ASSEMBLY() {
            _prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _responsible_Party = new Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>();
        }
    }
}
