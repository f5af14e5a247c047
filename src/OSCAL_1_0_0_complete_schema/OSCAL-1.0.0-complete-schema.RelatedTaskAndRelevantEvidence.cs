using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace OSCAL_1_0_0_complete_schema
{
    using System.Xml.Serialization;
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("oscal-assessment-common-related-task-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Task Reference")]
    public partial class Oscal_Assessment_Common_Related_Task_ASSEMBLY
    {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> _responsible_Party;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY> _subject;
        
        /// <remarks/>
        [XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        public Oscal_Assessment_Common_Related_Task_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Party = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>();
            this._subject = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY>();
        }
        
        /// <remarks/>
        [XmlElement("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("responsible-party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> Responsible_Party {
            get {
                return this._responsible_Party;
            }
            set {
                this._responsible_Party = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool Responsible_PartySpecified {
            get {
                return (this.Responsible_Party.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("subject")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY> Subject {
            get {
                return this._subject;
            }
            private set {
                this._subject = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool SubjectSpecified {
            get {
                return (this.Subject.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("identified-subject")]
        public Oscal_Assessment_Common_Related_Task_ASSEMBLYIdentified_Subject Identified_Subject {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlElement("remarks")]
        [Description("Remarks")]
        public Oscal_Assessment_Common_Related_Task_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlAttribute("task-uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f" +
            "]{12}")]
        [System.ComponentModel.DataAnnotations.Required()]
        [Description("Task Universally Unique Identifier Reference")]
        public string Task_Uuid {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Oscal_Assessment_Common_Related_Task_ASSEMBLYIdentified_Subject", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [Description("Identified Subject")]
    public partial class Oscal_Assessment_Common_Related_Task_ASSEMBLYIdentified_Subject
    {
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY> _subject;
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.Required()]
        [XmlElement("subject")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY> Subject {
            get {
                return this._subject;
            }
            private set {
                this._subject = value;
            }
        }
        public Oscal_Assessment_Common_Related_Task_ASSEMBLYIdentified_Subject() {
            this._subject = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY>();
        }
        
        /// <remarks/>
        [XmlAttribute("subject-placeholder-uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f" +
            "]{12}")]
        [System.ComponentModel.DataAnnotations.Required()]
        [Description("Assessment Subject Placeholder Universally Unique Identifier Reference")]
        public string Subject_Placeholder_Uuid {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Oscal_Assessment_Common_Related_Task_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class Oscal_Assessment_Common_Related_Task_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<object> _hr;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        
        /// <remarks/>
        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        public Oscal_Assessment_Common_Related_Task_ASSEMBLYRemarks() {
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
        
        /// <remarks/>
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_Evidence", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [Description("Relevant Evidence")]
    public partial class Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_Evidence
    {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.Required()]
        [XmlElement("description")]
        public Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceDescription Description {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        public Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_Evidence() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
        
        /// <remarks/>
        [XmlElement("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("remarks")]
        [Description("Remarks")]
        public Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceRemarks Remarks {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlAttribute("href")]
        [System.ComponentModel.DataAnnotations.RegularExpression("\\S(.*\\S)?")]
        [Description("Relevant Evidence Reference")]
        public string Href {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Relevant Evidence Description")]
    public partial class Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceDescription : MarkupMultilineDatatype
    {
        public Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceDescription() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<object> _hr;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        
        /// <remarks/>
        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        public Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceRemarks() {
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
        
        /// <remarks/>
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
        
        /// <remarks/>
        [XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
}

#pragma warning restore 1591
