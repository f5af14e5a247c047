namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-implementation-status-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Implementation Status</b> : Indicates the degree to which the a g" +
        "iven control is implemented.")]
    public class OscalImplementationCommonImplementationStatusAssembly {

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary" +
            " about the containing object.")]
        public OscalImplementationCommonImplementationStatusAssemblyRemarks Remarks {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Implementation State</b> : Identifies the" +
            " implementation status of the control or control objective.")]
        public string State {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalImplementationCommonImplementationStatusAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalImplementationCommonImplementationStatusAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {

        public OscalImplementationCommonImplementationStatusAssemblyRemarks()
        {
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> _hr;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;

        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }

        [XmlIgnore]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }

        [XmlIgnore]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }

        [XmlIgnore]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }

        [XmlIgnore]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }

        [XmlIgnore]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }

        [XmlIgnore]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }

        [XmlIgnore]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }

        [XmlIgnore]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }

        [XmlIgnore]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return _hr;
            }
            private set {
                _hr = value;
            }
        }

        [XmlIgnore]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return _blockquote;
            }
            private set {
                _blockquote = value;
            }
        }

        [XmlIgnore]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }

        [XmlIgnore]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }

        [XmlIgnore]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return _img;
            }
            private set {
                _img = value;
            }
        }

        [XmlIgnore]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingAssemblyRelatedObservation", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Related Observation</b> : Relates the findin" +
        "g to a set of referenced observations that were used to determine the finding.")]
    public class OscalAssessmentCommonFindingAssemblyRelatedObservation {

        [System.Xml.Serialization.XmlAttributeAttribute("observation-uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-F" +
            "a-f]{12}")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Observation Universally Unique Identifier Re" +
            "ference</b> : A machine-oriented identifier reference to an observation defined " +
            "in the list of observations.")]
        public string ObservationUuid {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingTargetAssemblyStatus", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective Status</b> : A determination of if" +
        " the objective is satisfied or not within a given system.")]
    public class OscalAssessmentCommonFindingTargetAssemblyStatus {

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary" +
            " about the containing object.")]
        public OscalAssessmentCommonFindingTargetAssemblyStatusRemarks Remarks {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective Status State</b> : An indicat" +
            "ion as to whether the objective is satisfied or not.")]
        public string State {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("reason")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective Status Reason</b> : The reaso" +
            "n the objective was given it\'s status.")]
        public string Reason {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingTargetAssemblyStatusRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonFindingTargetAssemblyStatusRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {

        public OscalAssessmentCommonFindingTargetAssemblyStatusRemarks()
        {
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> _hr;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;

        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }

        [XmlIgnore]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }

        [XmlIgnore]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }

        [XmlIgnore]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }

        [XmlIgnore]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }

        [XmlIgnore]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }

        [XmlIgnore]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }

        [XmlIgnore]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }

        [XmlIgnore]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }

        [XmlIgnore]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return _hr;
            }
            private set {
                _hr = value;
            }
        }

        [XmlIgnore]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return _blockquote;
            }
            private set {
                _blockquote = value;
            }
        }

        [XmlIgnore]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }

        [XmlIgnore]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }

        [XmlIgnore]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return _img;
            }
            private set {
                _img = value;
            }
        }

        [XmlIgnore]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingTargetAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonFindingTargetAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {

        public OscalAssessmentCommonFindingTargetAssemblyRemarks()
        {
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> _hr;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;

        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }

        [XmlIgnore]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }

        [XmlIgnore]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }

        [XmlIgnore]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }

        [XmlIgnore]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }

        [XmlIgnore]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }

        [XmlIgnore]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }

        [XmlIgnore]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }

        [XmlIgnore]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }

        [XmlIgnore]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return _hr;
            }
            private set {
                _hr = value;
            }
        }

        [XmlIgnore]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return _blockquote;
            }
            private set {
                _blockquote = value;
            }
        }

        [XmlIgnore]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }

        [XmlIgnore]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }

        [XmlIgnore]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return _img;
            }
            private set {
                _img = value;
            }
        }

        [XmlIgnore]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonFindingTargetAssemblyDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Objective Status Description</b> : A hum" +
        "an-readable description of the assessor\'s conclusions regarding the degree to wh" +
        "ich an objective is satisfied.")]
    public class OscalAssessmentCommonFindingTargetAssemblyDescription : MarkupMultilineDatatype {
    }
}
