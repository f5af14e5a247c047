namespace OSCAL_1_0_0_complete_schema {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-revision-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Revision History Entry")]
    public class Oscal_Metadata_Revision_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Metadata_Revision_ASSEMBLYTitle Title {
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
        
        [System.Xml.Serialization.XmlElementAttribute("last-modified")]
        public string Last_Modified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_ModifiedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("version")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Version {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("oscal-version")]
        public string Oscal_Version {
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
                return ((this.Prop.Count != 0));
            }
        }
        
        public Oscal_Metadata_Revision_ASSEMBLY() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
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
                return ((this.Link.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Metadata_Revision_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
    }
}
