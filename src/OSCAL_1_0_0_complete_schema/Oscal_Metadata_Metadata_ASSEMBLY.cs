namespace OSCAL_1_0_0_complete_schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Publication metadata")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-metadata-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Metadata_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY> _revisions;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD> _document_Id;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Role_ASSEMBLY> _role;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Location_ASSEMBLY> _location;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Party_ASSEMBLY> _party;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> _responsible_Party;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Metadata_Metadata_ASSEMBLYTitle Title {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("published")]
        public string Published {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishedSpecified {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("last-modified")]
        public string Last_Modified {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("version")]
        public string Version {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("oscal-version")]
        public string Oscal_Version {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("revisions")]
        [System.Xml.Serialization.XmlArrayItemAttribute("revision", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY> Revisions {
            get {
                return this._revisions;
            }
            private set {
                this._revisions = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RevisionsSpecified {
            get {
                return (this.Revisions.Count != 0);
            }
        }
        
        public Oscal_Metadata_Metadata_ASSEMBLY() {
            this._revisions = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY>();
            this._document_Id = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD>();
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Role_ASSEMBLY>();
            this._location = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Location_ASSEMBLY>();
            this._party = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Party_ASSEMBLY>();
            this._responsible_Party = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("document-id")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD> Document_Id {
            get {
                return this._document_Id;
            }
            private set {
                this._document_Id = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Document_IdSpecified {
            get {
                return (this.Document_Id.Count != 0);
            }
        }
        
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
                return (this.Prop.Count != 0);
            }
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
                return (this.Link.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Role_ASSEMBLY> Role {
            get {
                return this._role;
            }
            private set {
                this._role = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoleSpecified {
            get {
                return (this.Role.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("location")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Location_ASSEMBLY> Location {
            get {
                return this._location;
            }
            private set {
                this._location = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocationSpecified {
            get {
                return (this.Location.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Party_ASSEMBLY> Party {
            get {
                return this._party;
            }
            private set {
                this._party = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartySpecified {
            get {
                return (this.Party.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> Responsible_Party {
            get {
                return this._responsible_Party;
            }
            private set {
                this._responsible_Party = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_PartySpecified {
            get {
                return (this.Responsible_Party.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Metadata_Metadata_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
    }
}
