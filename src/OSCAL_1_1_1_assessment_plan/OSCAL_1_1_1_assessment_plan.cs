namespace OSCAL_1_1_1_assessment_plan {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("MarkupLineDatatype", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonActivityAssemblyStepTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonActivityAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonAssessmentPartAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonFindingAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonFindingTargetAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonObservationAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonResponseAssemblyRequiredAssetTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonResponseAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonRiskAssemblyRiskLogEntryTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonRiskAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonSubjectReferenceAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonTaskAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalControlCommonParameterAssemblyLabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalControlCommonParameterSelectionAssemblyChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalControlCommonPartAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonAuthorizedPrivilegeAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonProtocolAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonSystemComponentAssemblyPurpose))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonSystemComponentAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonSystemUserAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataBackMatterAssemblyResourceCitationText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataBackMatterAssemblyResourceTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataLinkAssemblyText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyLocationTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyRevisionsRevisionTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyRoleTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyTitle))]
    public partial class MarkupLineDatatype : InlineMarkupType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("inlineMarkupType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CodeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarkupLineDatatype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonActivityAssemblyStepTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonActivityAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonAssessmentPartAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonFindingAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonFindingTargetAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonObservationAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonResponseAssemblyRequiredAssetTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonResponseAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonRiskAssemblyRiskLogEntryTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonRiskAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonSubjectReferenceAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonTaskAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalControlCommonParameterAssemblyLabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalControlCommonParameterSelectionAssemblyChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalControlCommonPartAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonAuthorizedPrivilegeAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonProtocolAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonSystemComponentAssemblyPurpose))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonSystemComponentAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonSystemUserAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataBackMatterAssemblyResourceCitationText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataBackMatterAssemblyResourceTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataLinkAssemblyText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyLocationTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyRevisionsRevisionTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyRoleTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreformattedType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableCellType))]
    public partial class InlineMarkupType : IInlineMarkupGroup, IPhraseMarkupGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AnchorType> _a;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InsertType> _insert;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> _br;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodeType> _code;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _em;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _i;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _b;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _strong;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _sub;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _sup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _q;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("a")]
        public System.Collections.ObjectModel.Collection<AnchorType> A {
            get {
                return this._a;
            }
            private set {
                this._a = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASpecified {
            get {
                return this.A.Count != 0;
            }
        }
        
        public InlineMarkupType() {
            this._a = new System.Collections.ObjectModel.Collection<AnchorType>();
            this._insert = new System.Collections.ObjectModel.Collection<InsertType>();
            this._br = new System.Collections.ObjectModel.Collection<object>();
            this._code = new System.Collections.ObjectModel.Collection<CodeType>();
            this._em = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._i = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._b = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._strong = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sub = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sup = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._q = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("insert")]
        public System.Collections.ObjectModel.Collection<InsertType> Insert {
            get {
                return this._insert;
            }
            private set {
                this._insert = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertSpecified {
            get {
                return this.Insert.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("br")]
        public System.Collections.ObjectModel.Collection<object> Br {
            get {
                return this._br;
            }
            private set {
                this._br = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrSpecified {
            get {
                return this.Br.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public System.Collections.ObjectModel.Collection<CodeType> Code {
            get {
                return this._code;
            }
            private set {
                this._code = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodeSpecified {
            get {
                return this.Code.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("em")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Em {
            get {
                return this._em;
            }
            private set {
                this._em = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmSpecified {
            get {
                return this.Em.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> I {
            get {
                return this._i;
            }
            private set {
                this._i = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ISpecified {
            get {
                return this.I.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> B {
            get {
                return this._b;
            }
            private set {
                this._b = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSpecified {
            get {
                return this.B.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("strong")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Strong {
            get {
                return this._strong;
            }
            private set {
                this._strong = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrongSpecified {
            get {
                return this.Strong.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sub {
            get {
                return this._sub;
            }
            private set {
                this._sub = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubSpecified {
            get {
                return this.Sub.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sup {
            get {
                return this._sup;
            }
            private set {
                this._sup = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupSpecified {
            get {
                return this.Sup.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("q")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Q {
            get {
                return this._q;
            }
            private set {
                this._q = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QSpecified {
            get {
                return this.Q.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return this.Img.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("anchorType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class AnchorType : IPhraseMarkupGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodeType> _code;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _em;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _i;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _b;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _strong;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _sub;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _sup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _q;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public System.Collections.ObjectModel.Collection<CodeType> Code {
            get {
                return this._code;
            }
            private set {
                this._code = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodeSpecified {
            get {
                return this.Code.Count != 0;
            }
        }
        
        public AnchorType() {
            this._code = new System.Collections.ObjectModel.Collection<CodeType>();
            this._em = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._i = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._b = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._strong = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sub = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sup = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._q = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("em")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Em {
            get {
                return this._em;
            }
            private set {
                this._em = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmSpecified {
            get {
                return this.Em.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> I {
            get {
                return this._i;
            }
            private set {
                this._i = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ISpecified {
            get {
                return this.I.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> B {
            get {
                return this._b;
            }
            private set {
                this._b = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSpecified {
            get {
                return this.B.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("strong")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Strong {
            get {
                return this._strong;
            }
            private set {
                this._strong = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrongSpecified {
            get {
                return this.Strong.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sub {
            get {
                return this._sub;
            }
            private set {
                this._sub = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubSpecified {
            get {
                return this.Sub.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sup {
            get {
                return this._sup;
            }
            private set {
                this._sup = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupSpecified {
            get {
                return this.Sup.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("q")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Q {
            get {
                return this._q;
            }
            private set {
                this._q = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QSpecified {
            get {
                return this.Q.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return this.Img.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        public string Href {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("codeType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class CodeType : InlineMarkupType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("imageType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class ImageType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("alt")]
        public string Alt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("src")]
        public string Src {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("insertType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("An insert can be used to identify a placeholder for dynamically inserting tex" +
        "t related to a specific object, which is referenced by the object\'s identifier u" +
        "sing an <code xmlns=\"\">id-ref</code> . This insert mechanism allows the selecti" +
        "on of which text value from the object to dynamically include based on the appli" +
        "cation\'s display requirements.")]
    public partial class InsertType {
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("The type of object to include from (e.g., parameter, control, component, role," +
            " etc.)")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute(@"The identity of the object to insert a value for. The identity will be selected from the index of objects of the specified <code xmlns="""">type</code> . The specific value to include is based on the application's display requirements, which will likely use a specific data element associated with the <code xmlns="""">type</code> (e.g., title, identifier, value, etc.) that is appropriate for the application.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("id-ref")]
        public string IdRef {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyRevisions", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class OscalMetadataMetadataAssemblyRevisions {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRevisionsRevision> _revision;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("revision")]
        public System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRevisionsRevision> Revision {
            get {
                return this._revision;
            }
            private set {
                this._revision = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RevisionSpecified {
            get {
                return this.Revision.Count != 0;
            }
        }
        
        public OscalMetadataMetadataAssemblyRevisions() {
            this._revision = new System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRevisionsRevision>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyRevisionsRevision", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Revision History Entry</b> : An ent" +
        "ry in a sequential list of revisions to the containing document, expected to be " +
        "in reverse chronological order (i.e. latest first).")]
    public partial class OscalMetadataMetadataAssemblyRevisionsRevision {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalMetadataMetadataAssemblyRevisionsRevisionTitle Title {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])" +
            "[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0" +
            "[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30" +
            ")))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2" +
            "]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        [System.Xml.Serialization.XmlElementAttribute("published", DataType="dateTime")]
        public System.DateTime Published {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishedSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])" +
            "[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0" +
            "[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30" +
            ")))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2" +
            "]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        [System.Xml.Serialization.XmlElementAttribute("last-modified", DataType="dateTime")]
        public System.DateTime LastModified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("version")]
        public string Version {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.Xml.Serialization.XmlElementAttribute("oscal-version")]
        public string OscalVersion {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }
        
        public OscalMetadataMetadataAssemblyRevisionsRevision() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentar" +
            "y about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalMetadataMetadataAssemblyRevisionsRevisionRemarks Remarks {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyRevisionsRevisionTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Document Title</b> : A name given to" +
        " the document revision, which may be used by a tool for display and navigation.")]
    public partial class OscalMetadataMetadataAssemblyRevisionsRevisionTitle : MarkupLineDatatype {
    }
}
