namespace OSCAL_1_0_4_assessment_plan {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class oscalmetadatabackmatterASSEMBLYResource {
        
        private oscalmetadatabackmatterASSEMBLYResourceTitle titleField;
        
        private oscalmetadatabackmatterASSEMBLYResourceDescription descriptionField;
        
        private oscalmetadatapropertyASSEMBLY[] propField;
        
        private oscalmetadatadocumentidFIELD[] documentidField;
        
        private oscalmetadatabackmatterASSEMBLYResourceCitation citationField;
        
        private oscalmetadatabackmatterASSEMBLYResourceRlink[] rlinkField;
        
        private oscalmetadatabackmatterASSEMBLYResourceBase64 base64Field;
        
        private oscalmetadatabackmatterASSEMBLYResourceRemarks remarksField;
        
        private string uuidField;
        
        /// <remarks/>
        public oscalmetadatabackmatterASSEMBLYResourceTitle title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public oscalmetadatabackmatterASSEMBLYResourceDescription description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public oscalmetadatapropertyASSEMBLY[] prop {
            get {
                return this.propField;
            }
            set {
                this.propField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("document-id")]
        public oscalmetadatadocumentidFIELD[] documentid {
            get {
                return this.documentidField;
            }
            set {
                this.documentidField = value;
            }
        }
        
        /// <remarks/>
        public oscalmetadatabackmatterASSEMBLYResourceCitation citation {
            get {
                return this.citationField;
            }
            set {
                this.citationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rlink")]
        public oscalmetadatabackmatterASSEMBLYResourceRlink[] rlink {
            get {
                return this.rlinkField;
            }
            set {
                this.rlinkField = value;
            }
        }
        
        /// <remarks/>
        public oscalmetadatabackmatterASSEMBLYResourceBase64 base64 {
            get {
                return this.base64Field;
            }
            set {
                this.base64Field = value;
            }
        }
        
        /// <remarks/>
        public oscalmetadatabackmatterASSEMBLYResourceRemarks remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class oscalmetadatabackmatterASSEMBLYResourceCitation {
        
        private oscalmetadatabackmatterASSEMBLYResourceCitationText textField;
        
        private oscalmetadatapropertyASSEMBLY[] propField;
        
        private oscalmetadatalinkASSEMBLY[] linkField;
        
        /// <remarks/>
        public oscalmetadatabackmatterASSEMBLYResourceCitationText text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public oscalmetadatapropertyASSEMBLY[] prop {
            get {
                return this.propField;
            }
            set {
                this.propField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public oscalmetadatalinkASSEMBLY[] link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class oscalmetadatabackmatterASSEMBLYResourceRlink {
        
        private oscalmetadatahashFIELD[] hashField;
        
        private string hrefField;

        private string mediatypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hash")]
        public oscalmetadatahashFIELD[] hash {
            get {
                return this.hashField;
            }
            set {
                this.hashField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("media-type")]
        public string mediatype {
            get {
                return this.mediatypeField;
            }
            set {
                this.mediatypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class oscalmetadatabackmatterASSEMBLYResourceRemarks {
        
        private object[] itemsField;
        
        private ItemsChoiceType38[] itemsElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h1", typeof(blockElementType))]
        [System.Xml.Serialization.XmlElementAttribute("h2", typeof(blockElementType))]
        [System.Xml.Serialization.XmlElementAttribute("h3", typeof(blockElementType))]
        [System.Xml.Serialization.XmlElementAttribute("h4", typeof(blockElementType))]
        [System.Xml.Serialization.XmlElementAttribute("h5", typeof(blockElementType))]
        [System.Xml.Serialization.XmlElementAttribute("h6", typeof(blockElementType))]
        [System.Xml.Serialization.XmlElementAttribute("ol", typeof(listType1))]
        [System.Xml.Serialization.XmlElementAttribute("p", typeof(blockElementType))]
        [System.Xml.Serialization.XmlElementAttribute("pre", typeof(preformattedType))]
        [System.Xml.Serialization.XmlElementAttribute("table", typeof(tableType))]
        [System.Xml.Serialization.XmlElementAttribute("ul", typeof(listType1))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType38[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
