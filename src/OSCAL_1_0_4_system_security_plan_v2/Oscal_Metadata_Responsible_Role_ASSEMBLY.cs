namespace OSCAL_1_0_4_system_security_plan_v2 {
    /// <remarks>
    /// <para>Generated from XmlSchemaClassGenerator version 2.0.874.0.
    /// </para>
    /// <para><see href="https://github.com/mganss/XmlSchemaClassGenerator" />
    /// </para>
    /// </remarks>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.Description("Responsible Role")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-responsible-role-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Responsible_Role_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        System.Collections.ObjectModel.Collection<string> _party_Uuid;

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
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
        
        public Oscal_Metadata_Responsible_Role_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._party_Uuid = new System.Collections.ObjectModel.Collection<string>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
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
        
        [System.Xml.Serialization.XmlElementAttribute("party-uuid")]
        public System.Collections.ObjectModel.Collection<string> Party_Uuid {
            get {
                return this._party_Uuid;
            }
            private set {
                this._party_Uuid = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Party_UuidSpecified {
            get {
                return this.Party_Uuid.Count != 0;
            }
        }

        [System.ComponentModel.Description("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks Remarks { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.Description("Responsible Role ID")]
        [System.Xml.Serialization.XmlAttributeAttribute("role-id")]
        public string Role_Id { get; set; }
    }
}
