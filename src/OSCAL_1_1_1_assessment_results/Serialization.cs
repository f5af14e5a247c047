namespace OSCAL_1_1_1_assessment_results {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonCharacterizationAssemblyFacetRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonCharacterizationAssemblyFacetRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> _hr;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        #pragma warning restore 0169
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return H1.Count != 0;
            }
        }
        
        /// <remarks>
        /// Initializes a new instance of the <see cref="OscalAssessmentCommonCharacterizationAssemblyFacetRemarks" /> class.
        /// </remarks>
        public OscalAssessmentCommonCharacterizationAssemblyFacetRemarks() {
            this._h1 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._hr = new System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
        }
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return H2.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return H3.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return H4.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return H5.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return H6.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return Ul.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return Ol.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return Pre.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return Hr.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return Blockquote.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return P.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return Table.Count != 0;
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
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return Img.Count != 0;
            }
        }
    }
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Mitigating Factor</b> : Describes an existing mitigating factor that may affect the overall determination of the risk, with an optional link to an implementation statement in the SSP.
    /// </remarks>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Mitigating Factor</b> : Describes an" +
        " existing mitigating factor that may affect the overall determination of the ris" +
        "k, with an optional link to an implementation statement in the SSP.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonRiskAssemblyMitigatingFactor", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonRiskAssemblyMitigatingFactor {
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonSubjectReferenceAssembly> _subject;
        #pragma warning restore 0169
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonRiskAssemblyMitigatingFactorDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
            }
        }
        
        /// <remarks>
        /// Initializes a new instance of the <see cref="OscalAssessmentCommonRiskAssemblyMitigatingFactor" /> class.
        /// </remarks>
        public OscalAssessmentCommonRiskAssemblyMitigatingFactor() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._subject = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonSubjectReferenceAssembly>();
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
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("subject")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonSubjectReferenceAssembly> Subject {
            get {
                return this._subject;
            }
            private set {
                this._subject = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return Subject.Count != 0;
            }
        }
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Mitigating Factor Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this mitigating factor elsewhere in this or other OSCAL instances. The locally defined UUID of the mitigating factor can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </remarks>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa" +
            "-f]{12}")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Mitigating Factor Universally Unique Id" +
            "entifier</b> : A machine-oriented, globally unique identifier with cross-instance" +
            " scope that can be used to reference this mitigating factor elsewhere in this or " +
            "other OSCAL instances. The locally defined UUID of the mitigating factor can be u" +
            "sed to reference the data item locally or globally (e.g., in an imported OSCAL ins" +
            "tance). This UUID should be assigned per-subject, which means it should be consist" +
            "ently used to identify the same subject across revisions of the document.")]
        public string Uuid { get; set; }
        
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Implementation UUID</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this implementation statement elsewhere in this or other OSCAL instancess. The locally defined UUID of the implementation statement can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </remarks>
        [System.Xml.Serialization.XmlAttributeAttribute("implementation-uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa" +
            "-f]{12}")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Implementation UUID</b> : A machine-o" +
            "riented, globally unique identifier with cross-instance scope that can be used to" +
            " reference this implementation statement elsewhere in this or other OSCAL instanc" +
            "ess. The locally defined UUID of the implementation statement can be used to refe" +
            "rence the data item locally or globally (e.g., in an imported OSCAL instance). Thi" +
            "s UUID should be assigned per-subject, which means it should be consistently used" +
            " to identify the same subject across revisions of the document.")]
        public string ImplementationUuid { get; set; }
    }
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Mitigating Factor Description</b> : A human-readable description of this mitigating factor.
    /// </remarks>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Mitigating Factor Description</b> : " +
        "A human-readable description of this mitigating factor.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonRiskAssemblyMitigatingFactorDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonRiskAssemblyMitigatingFactorDescription : MarkupMultilineDatatype {
        
        /// <remarks>
        /// Initializes a new instance of the <see cref="OscalAssessmentCommonRiskAssemblyMitigatingFactorDescription" /> class.
        /// </remarks>
        public OscalAssessmentCommonRiskAssemblyMitigatingFactorDescription() {
        }
    }
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Risk Response</b> : Describes either recommended or an actual plan for addressing the risk.
    /// </remarks>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Risk Response</b> : Describes either" +
        " recommended or an actual plan for addressing the risk.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-response-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonResponseAssembly {
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonOriginAssembly> _origin;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonResponseAssemblyRequiredAsset> _requiredAsset;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssembly> _task;
        #pragma warning restore 0169
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonResponseAssemblyTitle Title { get; set; }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonResponseAssemblyDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
            }
        }
        
        /// <remarks>
        /// Initializes a new instance of the <see cref="OscalAssessmentCommonResponseAssembly" /> class.
        /// </remarks>
        public OscalAssessmentCommonResponseAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._origin = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonOriginAssembly>();
            this._requiredAsset = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonResponseAssemblyRequiredAsset>();
            this._task = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssembly>();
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
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("origin")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonOriginAssembly> Origin {
            get {
                return this._origin;
            }
            private set {
                this._origin = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OriginSpecified {
            get {
                return Origin.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("required-asset")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonResponseAssemblyRequiredAsset> RequiredAsset {
            get {
                return this._requiredAsset;
            }
            private set {
                this._requiredAsset = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequiredAssetSpecified {
            get {
                return RequiredAsset.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("task")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssembly> Task {
            get {
                return this._task;
            }
            private set {
                this._task = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaskSpecified {
            get {
                return Task.Count != 0;
            }
        }
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary abo" +
            "ut the containing object.")]
        public OscalAssessmentCommonResponseAssemblyRemarks Remarks { get; set; }
        
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remediation Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this remediation elsewhere in this or other OSCAL instances. The locally defined UUID of the risk response can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </remarks>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa" +
            "-f]{12}")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remediation Universally Unique Identif" +
            "ier</b> : A machine-oriented, globally unique identifier with cross-instance scop" +
            "e that can be used to reference this remediation elsewhere in this or other OSCAL" +
            " instances. The locally defined UUID of the risk response can be used to referenc" +
            "e the data item locally or globally (e.g., in an imported OSCAL instance). This UU" +
            "ID should be assigned per-subject, which means it should be consistently used to " +
            "identify the same subject across revisions of the document.")]
        public string Uuid { get; set; }
        
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remediation Intent</b> : Identifies whether this is a recommendation, such as from an assessor or tool, or an actual plan accepted by the system owner.
        /// </remarks>
        [System.Xml.Serialization.XmlAttributeAttribute("lifecycle")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remediation Intent</b> : Identifies wh" +
            "ether this is a recommendation, such as from an assessor or tool, or an actual pl" +
            "an accepted by the system owner.")]
        public string Lifecycle { get; set; }
    }
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Response Title</b> : The title for this response activity.
    /// </remarks>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Response Title</b> : The title for t" +
        "his response activity.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonResponseAssemblyTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonResponseAssemblyTitle : MarkupLineDatatype {
        
        /// <remarks>
        /// Initializes a new instance of the <see cref="OscalAssessmentCommonResponseAssemblyTitle" /> class.
        /// </remarks>
        public OscalAssessmentCommonResponseAssemblyTitle() {
        }
    }
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Response Description</b> : A human-readable description of this response plan.
    /// </remarks>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Response Description</b> : A human-r" +
        "eadable description of this response plan.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonResponseAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonResponseAssemblyDescription : MarkupMultilineDatatype {
        
        /// <remarks>
        /// Initializes a new instance of the <see cref="OscalAssessmentCommonResponseAssemblyDescription" /> class.
        /// </remarks>
        public OscalAssessmentCommonResponseAssemblyDescription() {
        }
    }
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Required Asset</b> : Identifies an asset required to achieve remediation.
    /// </remarks>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Required Asset</b> : Identifies an a" +
        "sset required to achieve remediation.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonResponseAssemblyRequiredAsset", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonResponseAssemblyRequiredAsset {
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonSubjectReferenceAssembly> _subject;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        #pragma warning restore 0169
        
        #pragma warning disable 0169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        #pragma warning restore 0169
        [System.Xml.Serialization.XmlElementAttribute("subject")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonSubjectReferenceAssembly> Subject {
            get {
                return this._subject;
            }
            private set {
                this._subject = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return Subject.Count != 0;
            }
        }
        
        /// <remarks>
        /// Initializes a new instance of the <see cref="OscalAssessmentCommonResponseAssemblyRequiredAsset" /> class.
        /// </remarks>
        public OscalAssessmentCommonResponseAssemblyRequiredAsset() {
            this._subject = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonSubjectReferenceAssembly>();
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonResponseAssemblyRequiredAssetTitle Title { get; set; }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonResponseAssemblyRequiredAssetDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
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
        
        #pragma warning disable 169
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary abo" +
            "ut the containing object.")]
        public OscalAssessmentCommonResponseAssemblyRequiredAssetRemarks Remarks { get; set; }
        
        /// <remarks>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Required Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this required asset elsewhere in this or other OSCAL instances. The locally defined UUID of the asset can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </remarks>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa" +
            "-f]{12}")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Required Universally Unique Identifie" +
            "r</b> : A machine-oriented, globally unique identifier with cross-instance scope " +
            "that can be used to reference this required asset elsewhere in this or other OSCA" +
            "L instances. The locally defined UUID of the asset can be used to reference the da" +
            "ta item locally or globally (e.g., in an imported OSCAL instance). This UUID shoul" +
            "d be assigned per-subject, which means it should be consistently used to identify" +
            " the same subject across revisions of the document.")]
        public string Uuid { get; set; }
    }
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Title for Required Asset</b> : The title for this required asset.
    /// </remarks>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Title for Required Asset</b> : The t" +
        "itle for this required asset.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonResponseAssemblyRequiredAssetTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonResponseAssemblyRequiredAssetTitle : MarkupLineDatatype {

        /// <remarks>
        /// Initializes a new instance of the <see cref="OscalAssessmentCommonResponseAssemblyRequiredAssetTitle" /> class.
        /// </remarks>
        public OscalAssessmentCommonResponseAssemblyRequiredAssetTitle() {
        }
    }
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Description of Required Asset</b> : A human-readable description of this required asset.
    /// </remarks>
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Description of Required Asset</b> : " +
        "A human-readable description of this required asset.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonResponseAssemblyRequiredAssetDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonResponseAssemblyRequiredAssetDescription : MarkupMultilineDatatype {

        /// <remarks>
        /// Initializes a new instance of the <see cref="OscalAssessmentCommonResponseAssemblyRequiredAssetDescription" /> class.
        /// </remarks>
        public OscalAssessmentCommonResponseAssemblyRequiredAssetDescription() {
        }
    }
}
