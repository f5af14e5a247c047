using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;


namespace OSCAL_1_0_0_complete_schema {

    /// <summary>
    /// An &lt;assertion&gt; defined for completion of an assessment activity, and which produces a finding, on the basis of how the control or control objective it addresses has or hasn't been satisfied. Includes a description of the objective, identification of associated controls, and an  expanded structure allowing assessment objects to be mapped.
    ///          Required
    ///          1
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("oscal-assessment-common-local-objective-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Assessment-Specific Control Objective")]
    public class Oscal_Assessment_Common_Local_Objective_ASSEMBLY {
        [XmlIgnore]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [XmlIgnore]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [XmlIgnore]
        private Collection<Oscal_Catalog_Common_Part_ASSEMBLY> _part;

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLY
        ///          Optional
        ///          0 .. 1
        /// </summary>
        [XmlElement("description")]
        public Oscal_Assessment_Common_Local_Objective_ASSEMBLYDescription Description { get; set; }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLY
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }

        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }

        /// <summary>
        ///Initializes a new instance of the Oscal_Assessment_Common_Local_Objective_ASSEMBLY class.
        /// </summary>
        public Oscal_Assessment_Common_Local_Objective_ASSEMBLY() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._part = new Collection<Oscal_Catalog_Common_Part_ASSEMBLY>();
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLY
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }

        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLY
        ///          Required
        ///          1 .. Unbounded
        /// </summary>
        [Required()]
        [XmlElement("part")]
        public Collection<Oscal_Catalog_Common_Part_ASSEMBLY> Part {
            get {
                return this._part;
            }
            private set {
                this._part = value;
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLY
        ///          Optional
        ///          0 .. 1
        /// </summary>
        [Description("Remarks")]
        [XmlElement("remarks")]
        public Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks Remarks { get; set; }

        /// <summary>
        ///Attribute of Oscal_Assessment_Common_Local_Objective_ASSEMBLY
        ///          Description: Control Identifier Reference
        ///          Pattern: (\p{L}|_)(\p{L}|\p{N}|[.\-_])*
        ///          Required
        /// </summary>
        [Description("Control Identifier Reference")]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [Required()]
        [XmlAttribute("control-id")]
        public string Control_Id { get; set; }
    }

    /// <summary>
    ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLY
    ///          Optional
    ///          0 .. 1
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Objective Description")]
    public class Oscal_Assessment_Common_Local_Objective_ASSEMBLYDescription : MarkupMultilineDatatype {
    }

    /// <summary>
    ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLY
    ///          Optional
    ///          0 .. 1
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    public class Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        [XmlIgnore]
        private Collection<InlineMarkupType> _h1;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h2;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h3;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h4;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h5;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h6;

        [XmlIgnore]
        private Collection<ListType> _ul;

        [XmlIgnore]
        private Collection<OrderedListType> _ol;

        [XmlIgnore]
        private Collection<PreformattedType> _pre;

        [XmlIgnore]
        private Collection<object> _hr;

        [XmlIgnore]
        private Collection<BlockQuoteType> _blockquote;

        [XmlIgnore]
        private Collection<InlineMarkupType> _p;

        [XmlIgnore]
        private Collection<TableType> _table;

        [XmlIgnore]
        private Collection<ImageType> _img;

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("h1")]
        public Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }

        [XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }

        /// <summary>
        ///Initializes a new instance of the
        /// Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks class.
        /// </summary>
        public Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks() {
            this._h1 = new Collection<InlineMarkupType>();
            this._h2 = new Collection<InlineMarkupType>();
            this._h3 = new Collection<InlineMarkupType>();
            this._h4 = new Collection<InlineMarkupType>();
            this._h5 = new Collection<InlineMarkupType>();
            this._h6 = new Collection<InlineMarkupType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<OrderedListType>();
            this._pre = new Collection<PreformattedType>();
            this._hr = new Collection<object>();
            this._blockquote = new Collection<BlockQuoteType>();
            this._p = new Collection<InlineMarkupType>();
            this._table = new Collection<TableType>();
            this._img = new Collection<ImageType>();
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("h2")]
        public Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }

        [XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("h3")]
        public Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }

        [XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("h4")]
        public Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }

        [XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("h5")]
        public Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }

        [XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("h6")]
        public Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }

        [XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("ul")]
        public Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }

        [XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("ol")]
        public Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }

        [XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("pre")]
        public Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }

        [XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("hr")]
        public Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }

        [XmlIgnore()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("blockquote")]
        public Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }

        [XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("p")]
        public Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }

        [XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("table")]
        public Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }

        [XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Local_Objective_ASSEMBLYRemarks
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("img")]
        public Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }

        [XmlIgnore()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
}
