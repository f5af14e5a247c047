namespace OSCAL_1_1_1_assessment_results
{
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// This type extends !not-selfBase! to include markup elements which may be mixed with text.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonActivityAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonActivityAssemblyStepTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreformattedType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalControlCommonParameterAssemblyLabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableCellType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonAssessmentPartAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyRevisionsRevisionTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyRoleTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataMetadataAssemblyLocationTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataLinkAssemblyText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataBackMatterAssemblyResourceTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalMetadataBackMatterAssemblyResourceCitationText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalArResultAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalArResultAssemblyAssessmentLogEntryTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonTaskAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonAuthorizedPrivilegeAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonSystemUserAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonSystemComponentAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonSystemComponentAssemblyPurpose))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalImplementationCommonProtocolAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonResponseAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonResponseAssemblyRequiredAssetTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonFindingAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonFindingTargetAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonObservationAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonSubjectReferenceAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalControlCommonPartAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalControlCommonParameterSelectionAssemblyChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonRiskAssemblyTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OscalAssessmentCommonRiskAssemblyRiskLogEntryTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarkupLineDatatype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CodeType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("inlineMarkupType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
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
        
        [System.Xml.Serialization.XmlElementAttribute("a")]
        public System.Collections.ObjectModel.Collection<AnchorType> A {
            get {
                return this._a;
            }
            private set {
                this._a = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASpecified {
            get {
                return (this.A.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("insert")]
        public System.Collections.ObjectModel.Collection<InsertType> Insert {
            get {
                return this._insert;
            }
            private set {
                this._insert = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertSpecified {
            get {
                return (this.Insert.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("br")]
        public System.Collections.ObjectModel.Collection<object> Br {
            get {
                return this._br;
            }
            private set {
                this._br = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrSpecified {
            get {
                return (this.Br.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("code")]
        public System.Collections.ObjectModel.Collection<CodeType> Code {
            get {
                return this._code;
            }
            private set {
                this._code = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodeSpecified {
            get {
                return (this.Code.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("em")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Em {
            get {
                return this._em;
            }
            private set {
                this._em = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmSpecified {
            get {
                return (this.Em.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("i")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> I {
            get {
                return this._i;
            }
            private set {
                this._i = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ISpecified {
            get {
                return (this.I.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("b")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> B {
            get {
                return this._b;
            }
            private set {
                this._b = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSpecified {
            get {
                return (this.B.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("strong")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Strong {
            get {
                return this._strong;
            }
            private set {
                this._strong = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrongSpecified {
            get {
                return (this.Strong.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sub {
            get {
                return this._sub;
            }
            private set {
                this._sub = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubSpecified {
            get {
                return (this.Sub.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sup {
            get {
                return this._sup;
            }
            private set {
                this._sup = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupSpecified {
            get {
                return (this.Sup.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("q")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Q {
            get {
                return this._q;
            }
            private set {
                this._q = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QSpecified {
            get {
                return (this.Q.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }

    /// <summary>
    /// This type represents a link to some other object via its URI-Reference.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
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
        
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public System.Collections.ObjectModel.Collection<CodeType> Code {
            get {
                return this._code;
            }
            private set {
                this._code = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodeSpecified {
            get {
                return (this.Code.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("em")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Em {
            get {
                return this._em;
            }
            private set {
                this._em = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmSpecified {
            get {
                return (this.Em.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("i")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> I {
            get {
                return this._i;
            }
            private set {
                this._i = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ISpecified {
            get {
                return (this.I.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("b")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> B {
            get {
                return this._b;
            }
            private set {
                this._b = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSpecified {
            get {
                return (this.B.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("strong")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Strong {
            get {
                return this._strong;
            }
            private set {
                this._strong = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrongSpecified {
            get {
                return (this.Strong.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sub {
            get {
                return this._sub;
            }
            private set {
                this._sub = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubSpecified {
            get {
                return (this.Sub.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sup {
            get {
                return this._sup;
            }
            private set {
                this._sup = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupSpecified {
            get {
                return (this.Sup.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("q")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Q {
            get {
                return this._q;
            }
            private set {
                this._q = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QSpecified {
            get {
                return (this.Q.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        public string Href {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title {
            get;
            set;
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }

    /// <summary>
    /// This type extends !markupInlineBase! to make the default inline markup indicate a source code listing or code object.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("codeType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class CodeType : InlineMarkupType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class {
            get;
            set;
        }
    }

    /// <summary>
    /// This type is like the HTML image type, which defines an inline image, which is an embedded graphic or other visual resource. This type is <em>purposely</em> independent of the base64 abstract type which is used to identify a binary inclusion.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("imageType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class ImageType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("alt")]
        public string Alt {
            get;
            set;
        }

        /// <summary>
        /// The source URI for the given image. This can be an absolute reference, or a relative reference that indicates it is relative to a base URI provided by the containing context. Dereferencing the URI resolves to the image resource.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("src")]
        public string Src {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title {
            get;
            set;
        }
    }

    /// <summary>
    /// An insert can be used to identify a placeholder for dynamically inserting text related to a specific object, which is referenced by the object's identifier using an <code xmlns="">id-ref</code>
    /// 
    /// . This insert mechanism allows the selection of which text value from the object to dynamically include based on the application's display requirements.
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("An insert can be used to identify a placeholder for dynamically inserting text related to a " +
        "specific object, which is referenced by the object\'s identifier using an <code xml" +
        "ns=\"\">id-ref</code> . This insert mechanism allows the selection of which te" +
        "xt value from the object to dynamically include based on the application\'s displ" +
        "ay requirements.")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("insertType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class InsertType {
        
        /// <summary>
        /// The type of object to include from (e.g., parameter, control, component, role, etc.)
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("The type of object to include from (e.g., parameter, control, component, role, etc.)")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type {
            get;
            set;
        }

        /// <summary>
        /// The identity of the object to insert a value for. The identity will be selected from the index of objects of the specified <code xmlns="">type</code>
        /// . The specific value to include is based on the application's display requirements, which will likely use a specific data element associated with the <code xmlns="">type</code>
        ///  (e.g., title, identifier, value, etc.) that is appropriate for the application.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("The identity of the object to insert a value for. The identity will be selected from the" +
            " index of objects of the specified <code xmlns=\"\">type</code> . The specific v" +
            "alue to include is based on the application\'s display requirements, which will" +
            " likely use a specific data element associated with the <code xmlns=\"\">type</cod" +
            "e> (e.g., title, identifier, value, etc.) that is appropriate for the applica" +
            "tion.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("id-ref")]
        public string IdRef {
            get;
            set;
        }
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Revision History Entry</b>
    /// : A sequential list of entries documenting past revision of the containing OSCAL document.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyRevisions", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class OscalMetadataMetadataAssemblyRevisions {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRevisionsRevision> _revision;
        
        public OscalMetadataMetadataAssemblyRevisions() {
            this._revision = new System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRevisionsRevision>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("revision")]
        public System.Collections.ObjectModel.Collection<OscalMetadataMetadataAssemblyRevisionsRevision> Revision {
            get {
                return this._revision;
            }
            private set {
                this._revision = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RevisionSpecified {
            get {
                return (this.Revision.Count != 0);
            }
        }
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Revision History Entry</b>
    /// : An entry in a sequential list of revisions to the containing document, expected to be in reverse chronological order (i.e. latest first).
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Revision History Entry</b> : An entry " +
        "in a sequential list of revisions to the containing document, expected to be in r" +
        "everse chronological order (i.e. latest first).")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyRevisionsRevision", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class OscalMetadataMetadataAssemblyRevisionsRevision {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        public OscalMetadataMetadataAssemblyRevisionsRevision() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b>
        /// : Additional commentary about the containing object.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary" +
            " about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalMetadataMetadataAssemblyRevisionsRevisionRemarks Remarks {
            get;
            set;
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Document Title</b>
        /// : A name given to the document revision, which may be used by a tool for display and navigation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalMetadataMetadataAssemblyRevisionsRevisionTitle Title {
            get;
            set;
        }

        /// <summary>
        /// A date-time with timezone that represents the original publication date and time of the document.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19" +
            "|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10" +
            "|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0" +
            "-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1" +
            "[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        [System.Xml.Serialization.XmlElementAttribute("published", DataType="dateTime")]
        public System.DateTime Published {
            get;
            set;
        }

        /// <summary>
        /// The True or False Value of the Published Property
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishedSpecified {
            get;
            set;
        }

        /// <summary>
        /// A date-time with timezone that represents the time the content of the document was last modified.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19" +
            "|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10" +
            "|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0" +
            "-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1" +
            "[0-2]):00|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        [System.Xml.Serialization.XmlElementAttribute("last-modified", DataType="dateTime")]
        public System.DateTime LastModified {
            get;
            set;
        }

        /// <summary>
        /// The True or False Value of the Last-Modified Property
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedSpecified {
            get;
            set;
        }

        /// <summary>
        /// A string used to distinguish the current version of the document from other previous (and future) versions.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("version")]
        public string Version {
            get;
            set;
        }

        /// <summary>
        /// Indicates the OSCAL model version the document conforms to.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.Xml.Serialization.XmlElementAttribute("oscal-version")]
        public string OscalVersion {
            get;
            set;
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Property</b>
        /// : An attribute, characteristic, or quality of the containing object expressed as a namespace qualified name/value pair.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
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
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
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
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Document Title</b>
    /// : A name given to the document revision, which may be used by a tool for display and navigation.
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Document Title</b> : A name given to" +
        " the document revision, which may be used by a tool for display and navigation.")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataMetadataAssemblyRevisionsRevisionTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class OscalMetadataMetadataAssemblyRevisionsRevisionTitle : MarkupLineDatatype {
    }

    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Property</b>
    /// : An attribute, characteristic, or quality of the containing object expressed as a namespace qualified name/value pair.
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property</b> : An attribute, chara" +
        "cteristic, or quality of the containing object expressed as a namespace qualifie" +
        "d name/value pair.")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-property-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class OscalMetadataPropertyAssembly {
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b>
        /// : Additional commentary about the containing object.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary" +
            " about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalMetadataPropertyAssemblyRemarks Remarks {
            get;
            set;
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Property Name</b>
        /// : A textual label, within a namespace, that uniquely identifies a specific attribute, characteristic, or quality of the property's containing object.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Name</b> : A textual lab" +
            "el, within a namespace, that uniquely identifies a specific attribute, characteri" +
            "stic, or quality of the property\'s containing object.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Property Universally Unique Identifier</b>
        /// : A unique identifier for a property.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Universally Unique Identifier" +
            "</b> : A unique identifier for a property.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-" +
            "[0-9A-Fa-f]{12}")]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid {
            get;
            set;
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Property Namespace</b>
        /// : A namespace qualifying the property's name. This allows different organizations to associate distinct semantics with the same name.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Namespace</b> : A namespac" +
            "e qualifying the property\'s name. This allows different organizations to associa" +
            "te distinct semantics with the same name.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [System.Xml.Serialization.XmlAttributeAttribute("ns")]
        public string Ns {
            get;
            set;
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Property Value</b>
        /// : Indicates the value of the attribute, characteristic, or quality.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Value</b> : Indicates th" +
            "e value of the attribute, characteristic, or quality.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("value")]
        public string Value {
            get;
            set;
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Property Class</b>
        /// : A textual label that provides a sub-type or characterization of the property's name.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Class</b> : A textual lab" +
            "el that provides a sub-type or characterization of the property\'s name.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class {
            get;
            set;
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Property Group</b>
        /// : An identifier for relating distinct sets of properties.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Property Group</b> : An identifier" +
            " for relating distinct sets of properties.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("group")]
        public string Group {
            get;
            set;
        }
    }
}
