using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace OSCAL_1_0_4_system_security_plan_v2 {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HeadingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreformattedType))]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("blockElementType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class BlockElementType : IPhraseInlineMarkupGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _code;
        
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
        private System.Collections.ObjectModel.Collection<InsertType> _insert;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AnchorType> _a;
        
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Code {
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
                return (Code.Count != 0);
            }
        }
        
        public BlockElementType() {
            this._code = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._em = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._i = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._b = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._strong = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sub = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sup = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._q = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._insert = new System.Collections.ObjectModel.Collection<InsertType>();
            this._a = new System.Collections.ObjectModel.Collection<AnchorType>();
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
                return (Em.Count != 0);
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
                return (I.Count != 0);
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
                return (B.Count != 0);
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
                return (Strong.Count != 0);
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
                return (Sub.Count != 0);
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
                return (Sup.Count != 0);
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
                return (Q.Count != 0);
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
                return (Insert.Count != 0);
            }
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
                return (A.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }
    }

    
    /// <summary>
    /// A list, either ordered or unordered.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("listType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class ListType {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListItemType> _li;
        
        [Required()]
        [System.Xml.Serialization.XmlElementAttribute("li")]
        public System.Collections.ObjectModel.Collection<ListItemType> Li {
            get {
                return this._li;
            }
            private set {
                this._li = value;
            }
        }
        
        public ListType() {
            this._li = new System.Collections.ObjectModel.Collection<ListItemType>();
        }
    }

    
    /// <summary>
    /// The largest entity within a list, block quote, note, or other block.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("listItemType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class ListItemType : IMixedInlineMarkupGroup, IPhraseInlineMarkupGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _code;
        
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
        private System.Collections.ObjectModel.Collection<InsertType> _insert;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AnchorType> _a;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Code {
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
                return (Code.Count != 0);
            }
        }
        
        public ListItemType() {
            this._code = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._em = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._i = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._b = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._strong = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sub = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sup = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._q = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._insert = new System.Collections.ObjectModel.Collection<InsertType>();
            this._a = new System.Collections.ObjectModel.Collection<AnchorType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<ListType>();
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
                return (Em.Count != 0);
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
                return (I.Count != 0);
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
                return (B.Count != 0);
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
                return (Strong.Count != 0);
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
                return (Sub.Count != 0);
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
                return (Sup.Count != 0);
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
                return (Q.Count != 0);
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
                return (Insert.Count != 0);
            }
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
                return (A.Count != 0);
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
                return (Img.Count != 0);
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return (Ul.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return (Ol.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }
    }

    
    /// <summary>
    /// A block of preformatted text, such as ASCII art or programming code.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("preformattedType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class PreformattedType : BlockElementType {
        
        public PreformattedType() {
        }
    }

    
    /// <summary>
    /// The container element of a table.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("tableType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class TableType {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableRowType> _tr;
        
        /// <summary>
        /// A table row.
        /// </summary>
        [Required()]
        [System.Xml.Serialization.XmlElementAttribute("tr")]
        public System.Collections.ObjectModel.Collection<TableRowType> Tr {
            get {
                return this._tr;
            }
            private set {
                this._tr = value;
            }
        }
        
        public TableType() {
            this._tr = new System.Collections.ObjectModel.Collection<TableRowType>();
        }
    }

    
    /// <summary>
    /// A row within a table.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("tableRowType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class TableRowType {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableCellType> _td;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableCellType> _th;
  
        /// <summary>
        /// A table cell.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("td")]
        public System.Collections.ObjectModel.Collection<TableCellType> Td {
            get {
                return this._td;
            }
            private set {
                this._td = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TdSpecified {
            get {
                return (Td.Count != 0);
            }
        }
        
        /// <summary>
        /// A table cell, as needed for header cells.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("th")]
        public System.Collections.ObjectModel.Collection<TableCellType> Th {
            get {
                return this._th;
            }
            private set {
                this._th = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThSpecified {
            get {
                return (Th.Count != 0);
            }
        }

        public TableRowType() {
            this._td = new System.Collections.ObjectModel.Collection<TableCellType>();
            this._th = new System.Collections.ObjectModel.Collection<TableCellType>();
        }
    }

    
    /// <summary>
    /// A table cell.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("tableCellType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class TableCellType : IMixedInlineMarkupGroup, IPhraseInlineMarkupGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _code;
        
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
        private System.Collections.ObjectModel.Collection<InsertType> _insert;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AnchorType> _a;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private AlignType _align;
        
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Code {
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
                return (Code.Count != 0);
            }
        }
        
        public TableCellType() {
            this._code = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._em = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._i = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._b = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._strong = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sub = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sup = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._q = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._insert = new System.Collections.ObjectModel.Collection<InsertType>();
            this._a = new System.Collections.ObjectModel.Collection<AnchorType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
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
                return (Em.Count != 0);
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
                return (I.Count != 0);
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
                return (B.Count != 0);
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
                return (Strong.Count != 0);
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
                return (Sub.Count != 0);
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
                return (Sup.Count != 0);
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
                return (Q.Count != 0);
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
                return (Insert.Count != 0);
            }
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
                return (A.Count != 0);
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
                return (Img.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("align")]
        [DefaultValue(AlignType.Left)]
        public AlignType Align {
            get {
                return this._align;
            }
            set {
                this._align = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }
    }

    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("oscal-metadata-link-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Link")]
    public partial class Oscal_Metadata_Link_ASSEMBLY {
        [XmlElement("text")]
        public Oscal_Metadata_Link_ASSEMBLYText Text { get; set; }

        [XmlAttribute("href")]
        [Required()]
        [Description("Hypertext Reference")]
        public string Href { get; set; }

        [XmlAttribute("rel")]
        [Description("Relation")]
        public string Rel { get; set; }

        [XmlAttribute("media-type")]
        [Description("Media Type")]
        public string Media_Type { get; set; }

    }

    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlTypeAttribute("Oscal_Metadata_Link_ASSEMBLYText", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Link Text")]
    public partial class Oscal_Metadata_Link_ASSEMBLYText : MarkupLineType {
    }
}
