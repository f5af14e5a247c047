using System.Xml.Serialization;

namespace OSCAL_1_0_0_complete_schema {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-revision-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Revision History Entry")]
    public class Oscal_Metadata_Revision_ASSEMBLY {
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Metadata_Revision_ASSEMBLYTitle Title { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("published", DataType="dateTime")]
        public System.DateTime Published { get; set; }
        
        [XmlIgnore]
        public bool PublishedSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("last-modified", DataType="dateTime")]
        public System.DateTime Last_Modified { get; set; }
        
        [XmlIgnore]
        public bool Last_ModifiedSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("version")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Version { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("oscal-version")]
        public string Oscal_Version { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }

        [XmlIgnore]
        public bool PropSpecified {
            get { return this.Prop.Count != 0; }
        }
        
        /// <remarks/>
        public Oscal_Metadata_Revision_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }

        [XmlIgnore]
        public bool LinkSpecified {
            get { return this.Link.Count != 0; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Metadata_Revision_ASSEMBLYRemarks Remarks { get; set; }
    }
}
