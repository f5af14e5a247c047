namespace OSCAL_1_0_4_poam {
    using System.Collections.ObjectModel;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    using System.Xml;
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("blockElementType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HeadingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreformattedType))]
    public class BlockElementType : IPhraseInlineMarkupGroup {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _code;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _em;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _i;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _b;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _strong;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _sub;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _sup;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _q;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InsertType> _insert;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<AnchorType> _a;
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public Collection<InlineMarkupType> Code {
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
                return (this.Code.Count > 0);
            }
        }
        public BlockElementType() {
            this._code = new Collection<InlineMarkupType>();
            this._em = new Collection<InlineMarkupType>();
            this._i = new Collection<InlineMarkupType>();
            this._b = new Collection<InlineMarkupType>();
            this._strong = new Collection<InlineMarkupType>();
            this._sub = new Collection<InlineMarkupType>();
            this._sup = new Collection<InlineMarkupType>();
            this._q = new Collection<InlineMarkupType>();
            this._insert = new Collection<InsertType>();
            this._a = new Collection<AnchorType>();
        }
        [System.Xml.Serialization.XmlElementAttribute("em")]
        public Collection<InlineMarkupType> Em {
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
                return (this.Em.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public Collection<InlineMarkupType> I {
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
                return (this.I.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public Collection<InlineMarkupType> B {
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
                return (this.B.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("strong")]
        public Collection<InlineMarkupType> Strong {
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
                return (this.Strong.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public Collection<InlineMarkupType> Sub {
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
                return (this.Sub.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public Collection<InlineMarkupType> Sup {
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
                return (this.Sup.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("q")]
        public Collection<InlineMarkupType> Q {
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
                return (this.Q.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("insert")]
        public Collection<InsertType> Insert {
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
                return (this.Insert.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("a")]
        public Collection<AnchorType> A {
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
                return (this.A.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get; set;
        }
    }
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("listType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class ListType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListItemType> _li;
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("li")]
        public Collection<ListItemType> Li {
            get {
                return this._li;
            }
            private set {
                this._li = value;
            }
        }
        public ListType() {
            this._li = new Collection<ListItemType>();
        }
    }
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("listItemType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class ListItemType : IMixedInlineMarkupGroup, IPhraseInlineMarkupGroup {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _code;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _em;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _i;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _b;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _strong;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _sub;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _sup;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _q;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InsertType> _insert;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<AnchorType> _a;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ImageType> _img;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ul;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ol;
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public Collection<InlineMarkupType> Code {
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
                return (this.Code.Count > 0);
            }
        }
        public ListItemType() {
            this._code = new Collection<InlineMarkupType>();
            this._em = new Collection<InlineMarkupType>();
            this._i = new Collection<InlineMarkupType>();
            this._b = new Collection<InlineMarkupType>();
            this._strong = new Collection<InlineMarkupType>();
            this._sub = new Collection<InlineMarkupType>();
            this._sup = new Collection<InlineMarkupType>();
            this._q = new Collection<InlineMarkupType>();
            this._insert = new Collection<InsertType>();
            this._a = new Collection<AnchorType>();
            this._img = new Collection<ImageType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<ListType>();
        }
        [System.Xml.Serialization.XmlElementAttribute("em")]
        public Collection<InlineMarkupType> Em {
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
                return (this.Em.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public Collection<InlineMarkupType> I {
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
                return (this.I.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public Collection<InlineMarkupType> B {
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
                return (this.B.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("strong")]
        public Collection<InlineMarkupType> Strong {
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
                return (this.Strong.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public Collection<InlineMarkupType> Sub {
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
                return (this.Sub.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public Collection<InlineMarkupType> Sup {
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
                return (this.Sup.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("q")]
        public Collection<InlineMarkupType> Q {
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
                return (this.Q.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("insert")]
        public Collection<InsertType> Insert {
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
                return (this.Insert.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("a")]
        public Collection<AnchorType> A {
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
                return (this.A.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public Collection<ImageType> Img {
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
                return (this.Img.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public Collection<ListType> Ul {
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
                return (this.Ul.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public Collection<ListType> Ol {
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
                return (this.Ol.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get; set;
        }
    }
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("preformattedType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class PreformattedType : BlockElementType {
    }
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("tableType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class TableType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TableRowType> _tr;
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("tr")]
        public Collection<TableRowType> Tr {
            get {
                return this._tr;
            }
            private set {
                this._tr = value;
            }
        }
        public TableType() {
            this._tr = new Collection<TableRowType>();
        }
    }
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("tableRowType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class TableRowType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TableCellType> _td;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TableCellType> _th;
        [System.Xml.Serialization.XmlElementAttribute("td")]
        public Collection<TableCellType> Td {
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
                return (this.Td.Count > 0);
            }
        }
        public TableRowType() {
            this._td = new Collection<TableCellType>();
            this._th = new Collection<TableCellType>();
        }
        [System.Xml.Serialization.XmlElementAttribute("th")]
        public Collection<TableCellType> Th {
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
                return (this.Th.Count > 0);
            }
        }
    }
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("tableCellType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class TableCellType : IMixedInlineMarkupGroup, IPhraseInlineMarkupGroup {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _code;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _em;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _i;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _b;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _strong;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _sub;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _sup;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _q;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InsertType> _insert;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<AnchorType> _a;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ImageType> _img;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private AlignType _align;
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public Collection<InlineMarkupType> Code {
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
                return (this.Code.Count > 0);
            }
        }
        public TableCellType() {
            this._code = new Collection<InlineMarkupType>();
            this._em = new Collection<InlineMarkupType>();
            this._i = new Collection<InlineMarkupType>();
            this._b = new Collection<InlineMarkupType>();
            this._strong = new Collection<InlineMarkupType>();
            this._sub = new Collection<InlineMarkupType>();
            this._sup = new Collection<InlineMarkupType>();
            this._q = new Collection<InlineMarkupType>();
            this._insert = new Collection<InsertType>();
            this._a = new Collection<AnchorType>();
            this._img = new Collection<ImageType>();
        }
        [System.Xml.Serialization.XmlElementAttribute("em")]
        public Collection<InlineMarkupType> Em {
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
                return (this.Em.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public Collection<InlineMarkupType> I {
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
                return (this.I.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public Collection<InlineMarkupType> B {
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
                return (this.B.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("strong")]
        public Collection<InlineMarkupType> Strong {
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
                return (this.Strong.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public Collection<InlineMarkupType> Sub {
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
                return (this.Sub.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public Collection<InlineMarkupType> Sup {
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
                return (this.Sup.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("q")]
        public Collection<InlineMarkupType> Q {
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
                return (this.Q.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("insert")]
        public Collection<InsertType> Insert {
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
                return (this.Insert.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("a")]
        public Collection<AnchorType> A {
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
                return (this.A.Count > 0);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public Collection<ImageType> Img {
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
                return (this.Img.Count > 0);
            }
        }
        [System.ComponentModel.DefaultValueAttribute(AlignType.Left)]
        [System.Xml.Serialization.XmlAttributeAttribute("align")]
        public AlignType Align {
            get {
                return this._align;
            }
            set {
                this._align = value;
            }
        }
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get; set;
        }
    }
}
namespace OSCAL_1_0_4_poam {
    using System.Collections.ObjectModel;
    
    
    /// <summary>
    /// Link
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("Link")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-link-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Link_ASSEMBLY {
        /// <summary>
        /// Link Text
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("text")]
        public Oscal_Metadata_Link_ASSEMBLYText Text { get; set; }
        
        /// <summary>
        /// Hypertext Reference
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Hypertext Reference")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        public string Href { get; set; }
        
        /// <summary>
        /// Relation
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Relation")]
        [System.Xml.Serialization.XmlAttributeAttribute("rel")]
        public string Rel { get; set; }
        
        /// <summary>
        /// Media Type
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Media Type")]
        [System.Xml.Serialization.XmlAttributeAttribute("media-type")]
        public string Media_Type { get; set; }
    }
    /// <summary>
    /// Link Text
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("Link Text")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Link_ASSEMBLYText", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Link_ASSEMBLYText : MarkupLineType {
    }
}
