namespace OSCAL_1_0_4_system_security_plan_v2 {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("inlineMarkupType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InlineMarkupType : IPhraseInlineMarkupGroup {
        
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
                return ((this.Code.Count != 0));
            }
        }
        
        public InlineMarkupType() {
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
                return ((this.Em.Count != 0));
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
                return ((this.I.Count != 0));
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
                return ((this.B.Count != 0));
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
                return ((this.Strong.Count != 0));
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
                return ((this.Sub.Count != 0));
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
                return ((this.Sup.Count != 0));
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
                return ((this.Q.Count != 0));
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
                return ((this.Insert.Count != 0));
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
                return ((this.A.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("insertType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("An insert can be used to identify a placeholder for dynamically inserting text related t" +
        "o a specific object, which is referenced by the object\'s identifier using an")]
    public class InsertType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DescriptionAttribute("The type of object to include from (e.g., parameter, control, component, role, etc.)")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id-ref")]
        [System.ComponentModel.DescriptionAttribute("The identity of the object to insert a value for. The identity will be selected from th" +
            "e index of objects of the specified")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Id_Ref {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("anchorType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AnchorType : IPhraseInlineMarkupGroup {
        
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
                return ((this.Code.Count != 0));
            }
        }
        
        public AnchorType() {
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
                return ((this.Em.Count != 0));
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
                return ((this.I.Count != 0));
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
                return ((this.B.Count != 0));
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
                return ((this.Strong.Count != 0));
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
                return ((this.Sub.Count != 0));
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
                return ((this.Sup.Count != 0));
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
                return ((this.Q.Count != 0));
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
                return ((this.Insert.Count != 0));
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
                return ((this.A.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        public string Href {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Metadata_ASSEMBLYRevisions", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Metadata_Metadata_ASSEMBLYRevisions {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Revision_ASSEMBLY> _revision;
        
        [System.Xml.Serialization.XmlElementAttribute("revision")]
        public Collection<Oscal_Metadata_Revision_ASSEMBLY> Revision {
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
                return ((this.Revision.Count != 0));
            }
        }
        
        public Oscal_Metadata_Metadata_ASSEMBLYRevisions() {
            this._revision = new Collection<Oscal_Metadata_Revision_ASSEMBLY>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-revision-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Revision History Entry")]
    public class Oscal_Metadata_Revision_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Metadata_Revision_ASSEMBLYTitle Title {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("published")]
        public string Published {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("last-modified")]
        public string Last_Modified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Last_ModifiedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("version")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Version {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("oscal-version")]
        public string Oscal_Version {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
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
                return ((this.Prop.Count != 0));
            }
        }
        
        public Oscal_Metadata_Revision_ASSEMBLY() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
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
                return ((this.Link.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Metadata_Revision_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Revision_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Document Title")]
    public class Oscal_Metadata_Revision_ASSEMBLYTitle : MarkupLineType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-property-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Property")]
    public class Oscal_Metadata_Property_ASSEMBLY {
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Metadata_Property_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("Property Name")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute("Property Universally Unique Identifier")]
        public string Uuid {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ns")]
        [System.ComponentModel.DescriptionAttribute("Property Namespace")]
        public string Ns {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("value")]
        [System.ComponentModel.DescriptionAttribute("Property Value")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        [System.ComponentModel.DescriptionAttribute("Property Class")]
        public string Class {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Property_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Metadata_Property_ASSEMBLYRemarks : IBlockElementGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TableType> _table;
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public Collection<BlockElementType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return ((this.H1.Count != 0));
            }
        }
        
        public Oscal_Metadata_Property_ASSEMBLYRemarks() {
            this._h1 = new Collection<BlockElementType>();
            this._h2 = new Collection<BlockElementType>();
            this._h3 = new Collection<BlockElementType>();
            this._h4 = new Collection<BlockElementType>();
            this._h5 = new Collection<BlockElementType>();
            this._h6 = new Collection<BlockElementType>();
            this._p = new Collection<BlockElementType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<ListType>();
            this._pre = new Collection<PreformattedType>();
            this._table = new Collection<TableType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public Collection<BlockElementType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return ((this.H2.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public Collection<BlockElementType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return ((this.H3.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public Collection<BlockElementType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return ((this.H4.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public Collection<BlockElementType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return ((this.H5.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public Collection<BlockElementType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return ((this.H6.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public Collection<BlockElementType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return ((this.P.Count != 0));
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
                return ((this.Ul.Count != 0));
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
                return ((this.Ol.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return ((this.Pre.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return ((this.Table.Count != 0));
            }
        }
    }
}
