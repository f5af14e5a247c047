namespace OSCAL_1_0_4_assessment_plan {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class oscalapassessmentplanASSEMBLYLocaldefinitionsRemarks {
        
        private object[] itemsField;
        
        private ItemsChoiceType29[] itemsElementNameField;
        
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
        public ItemsChoiceType29[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
