using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace OSCAL_1_0_0_complete_schema {
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ssp_Diagram_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Oscal_Ssp_Diagram_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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

        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        
        public Oscal_Ssp_Diagram_ASSEMBLYRemarks() {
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
        
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }
        
        [XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }
        
        [XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }
        
        [XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        [XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return _hr;
            }
            private set {
                _hr = value;
            }
        }
        
        [XmlIgnore()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        
        [XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return _blockquote;
            }
            private set {
                _blockquote = value;
            }
        }
        
        [XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        
        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }
        
        [XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }
        
        [XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
        
        [XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return _img;
            }
            private set {
                _img = value;
            }
        }
        
        [XmlIgnore()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ssp_Authorization_Boundary_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Oscal_Ssp_Authorization_Boundary_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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

        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        
        public Oscal_Ssp_Authorization_Boundary_ASSEMBLYRemarks() {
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
        
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }
        
        [XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }
        
        [XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }
        
        [XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        [XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return _hr;
            }
            private set {
                _hr = value;
            }
        }
        
        [XmlIgnore()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        
        [XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return _blockquote;
            }
            private set {
                _blockquote = value;
            }
        }
        
        [XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        
        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }
        
        [XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }
        
        [XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
        
        [XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return _img;
            }
            private set {
                _img = value;
            }
        }
        
        [XmlIgnore()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
    
    
    /// <summary>
    /// Network Architecture
    /// </summary>
    [Serializable()]
    [DescriptionAttribute("Network Architecture")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("oscal-ssp-network-architecture-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Oscal_Ssp_Network_Architecture_ASSEMBLY {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY> _diagram;

        /// <summary>
        /// Architecture Description
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [XmlElement("description")]
        public Oscal_Ssp_Network_Architecture_ASSEMBLYDescription Description {
            get;
            set;
        }

        /// <summary>
        /// Property
        /// </summary>
        [XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }
        
        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        public Oscal_Ssp_Network_Architecture_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._diagram = new System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY>();
        }

        /// <summary>
        /// Link
        /// </summary>
        [XmlElement("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }
        
        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        /// <summary>
        /// Diagram
        /// </summary>
        [XmlElement("diagram")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_Diagram_ASSEMBLY> Diagram {
            get {
                return _diagram;
            }
            private set {
                _diagram = value;
            }
        }
        
        [XmlIgnore()]
        public bool DiagramSpecified {
            get {
                return (this.Diagram.Count != 0);
            }
        }
        
        /// <summary>
        /// Remarks
        /// </summary>
        [DescriptionAttribute("Remarks")]
        [XmlElement("remarks")]
        public Oscal_Ssp_Network_Architecture_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Network Architecture Description
    /// </summary>
    [Serializable()]
    [DescriptionAttribute("Network Architecture Description")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ssp_Network_Architecture_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Oscal_Ssp_Network_Architecture_ASSEMBLYDescription : MarkupMultilineDatatype {
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ssp_Network_Architecture_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Oscal_Ssp_Network_Architecture_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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

        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        
        public Oscal_Ssp_Network_Architecture_ASSEMBLYRemarks() {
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
        
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }
        
        [XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }
        
        [XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }
        
        [XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }
        
        [XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        [XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return _hr;
            }
            private set {
                _hr = value;
            }
        }
        
        [XmlIgnore()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        
        [XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return _blockquote;
            }
            private set {
                _blockquote = value;
            }
        }
        
        [XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        
        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }
        
        [XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }
        
        [XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
        
        [XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return _img;
            }
            private set {
                _img = value;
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
