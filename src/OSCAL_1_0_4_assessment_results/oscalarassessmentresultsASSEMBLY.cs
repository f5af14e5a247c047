namespace OSCAL_1_0_4_assessment_results
{
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Used for evidence of a set of asserted findings on a system describing control/test results.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="oscal-ar-assessment-results-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Xml.Serialization.XmlRootAttribute("assessment-results", Namespace="http://csrc.nist.gov/ns/oscal/1.0", IsNullable=false)]
    public class oscalarassessmentresultsASSEMBLY
    {
        
        private oscalmetadatametadataASSEMBLY metadataField;
        
        private oscalarimportapASSEMBLY importapField;
        
        private oscalarassessmentresultsASSEMBLYLocaldefinitions localdefinitionsField;
        
        private oscalarresultASSEMBLY[] resultField;
        
        private oscalmetadatabackmatterASSEMBLYResource[] backmatterField;

        private string uuidField;
        /// <summary>
        /// Provides information about the containing document, and defines
        /// concepts that are shared across the document.
        /// </summary>
        public oscalmetadatametadataASSEMBLY metadata
        {
            get
            {
                return this.metadataField;
            }
            set
            {
                this.metadataField = value;
            }
        }
        
        /// <summary>
        /// Used to import the assessment plan that governs this assessment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("import-ap")]
        public oscalarimportapASSEMBLY importap
        {
            get
            {
                return this.importapField;
            }
            set
            {
                this.importapField = value;
            }
        }
        
        /// <summary>
        /// Used to define data objects that are used in the assessment plan, that do not appear
        /// in the referenced SSP.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("local-definitions")]
        public oscalarassessmentresultsASSEMBLYLocaldefinitions localdefinitions
        {
            get
            {
                return this.localdefinitionsField;
            }
            set
            {
                this.localdefinitionsField = value;
            }
        }
        
        /// <summary>
        /// Results of an assessment of a set of Control Statements, Control Objectives, and Assessment
        /// Activities
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("result")]
        public oscalarresultASSEMBLY[] result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("back-matter")]
        [System.Xml.Serialization.XmlArrayItemAttribute("resource", IsNullable=false)]
        public oscalmetadatabackmatterASSEMBLYResource[] backmatter
        {
            get
            {
                return this.backmatterField;
            }
            set
            {
                this.backmatterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public string uuid
        {
            get
            {
                return this.uuidField;
            }
            set
            {
                this.uuidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="oscal-metadata-metadata-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class oscalmetadatametadataASSEMBLY
    {
        
        private oscalmetadatametadataASSEMBLYTitle titleField;
        
        private System.DateTime publishedField;
        
        private bool publishedFieldSpecified;
        
        private System.DateTime lastmodifiedField;
        
        private string versionField;
        
        private string oscalversionField;
        
        private oscalmetadatarevisionASSEMBLY[] revisionsField;
        
        private oscalmetadatadocumentidFIELD[] documentidField;
        
        private oscalmetadatapropertyASSEMBLY[] propField;
        
        private oscalmetadatalinkASSEMBLY[] linkField;
        
        private oscalmetadataroleASSEMBLY[] roleField;
        
        private oscalmetadatalocationASSEMBLY[] locationField;
        
        private oscalmetadatapartyASSEMBLY[] partyField;
        
        private oscalmetadataresponsiblepartyASSEMBLY[] responsiblepartyField;
    
        private oscalmetadatametadataASSEMBLYRemarks remarksField;
        /// <summary>
        /// A name given to the document, which may be used by a tool for display and navigation.
        /// </summary>
        public oscalmetadatametadataASSEMBLYTitle title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }
        
        /// <summary>
        /// The date and time the document was published. The date-time value must
        /// be formatted according to
        /// https://www.w3.org/TR/NOTE-datetime.
        /// </summary>
        public System.DateTime published
        {
            get
            {
                return this.publishedField;
            }
            set
            {
                this.publishedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishedSpecified
        {
            get
            {
                return this.publishedFieldSpecified;
            }
            set
            {
                this.publishedFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Date and time the document was last modified. This address any
        /// change to the document and is not limited to content changes. the date-time value must
        /// be formatted according to
        /// https://www.w3.org/TR/NOTE-datetime.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("last-modified")]
        public System.DateTime lastmodified
        {
            get
            {
                return this.lastmodifiedField;
            }
            set
            {
                this.lastmodifiedField = value;
            }
        }
        
        /// <summary>
        /// A string used to distinguish the current version of the document from other previous
        /// (and future) versions.
        /// </summary>
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
        
        /// <summary>
        /// The OSCAL major and minor version</summary>
        [System.Xml.Serialization.XmlElementAttribute("oscal-version")]
        public string oscalversion
        {
            get
            {
                return this.oscalversionField;
            }
            set
            {
                this.oscalversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("revision", IsNullable=false)]
        public oscalmetadatarevisionASSEMBLY[] revisions
        {
            get
            {
                return this.revisionsField;
            }
            set
            {
                this.revisionsField = value;
            }
        }
        
        /// <summary>
        /// Provides a field for identifying the document using the identifier
        /// schema specified in the oscal model file</summary>
        [System.Xml.Serialization.XmlElementAttribute("document-id")]
        public oscalmetadatadocumentidFIELD[] documentid
        {
            get
            {
                return this.documentidField;
            }
            set
            {
                this.documentidField = value;
            }
        }
        
        /// <summary>
        /// A property is an attribute which has a name and a value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public oscalmetadatapropertyASSEMBLY[] prop
        {
            get
            {
                return this.propField;
            }
            set
            {
                this.propField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public oscalmetadatalinkASSEMBLY[] link
        {
            get
            {
                return this.linkField;
            }
            set
            {
                this.linkField = value;
            }
        }
        
        /// <summary>
        /// Defines a function assumed by parties, which may be referenced
        /// throughout the OSCAL document.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("role")]
        public oscalmetadataroleASSEMBLY[] role
        {
            get
            {
                return this.roleField;
            }
            set
            {
                this.roleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("location")]
        public oscalmetadatalocationASSEMBLY[] location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }
        
        /// <summary>
        /// A organization or a person.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("party")]
        public oscalmetadatapartyASSEMBLY[] party
        {
            get
            {
                return this.partyField;
            }
            set
            {
                this.partyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public oscalmetadataresponsiblepartyASSEMBLY[] responsibleparty
        {
            get
            {
                return this.responsiblepartyField;
            }
            set
            {
                this.responsiblepartyField = value;
            }
        }
        public oscalmetadatametadataASSEMBLYRemarks remarks
        {
            get
            {
                return this.remarksField;
            }
            set
            {
                this.remarksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class oscalmetadatametadataASSEMBLYTitle :
        markupLineType
    {
    }
    
    /// <summary>
    /// OSCAL markup line datatype, to be used for a formatted label, caption, or name, or property value.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class markupLineType
    {
        
        private object[] itemsField;
        
        private ItemsChoiceType2[] itemsElementNameField;
        
        private string[] textField;
        
        [System.Xml.Serialization.XmlElementAttribute("a", typeof(anchorType))]
        [System.Xml.Serialization.XmlElementAttribute("b", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("code", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("em", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("i", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("img", typeof(imageType))]
        [System.Xml.Serialization.XmlElementAttribute("insert", typeof(insertType))]
        [System.Xml.Serialization.XmlElementAttribute("q", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("strong", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("sub", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("sup", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType2[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class anchorType
    {
        
        private object[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        private string[] textField;
        
        private string hrefField;
        
        [System.Xml.Serialization.XmlElementAttribute("a", typeof(anchorType))]
        [System.Xml.Serialization.XmlElementAttribute("b", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("code", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("em", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("i", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("insert", typeof(insertType))]
        [System.Xml.Serialization.XmlElementAttribute("q", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("strong", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("sub", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlElementAttribute("sup", typeof(inlineMarkupType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
        
        /// <summary>
        /// Provides a URL indicating a link to an internal or external resource.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string href
        {
            get
            {
                return this.hrefField;
            }
            set
            {
                this.hrefField = value;
            }
        }
    }
}
