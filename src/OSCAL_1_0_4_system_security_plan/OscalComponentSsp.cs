namespace OSCAL_1_0_4_system_security_plan {    using System.Xml.Serialization; using System.ComponentModel; using System.ComponentModel.DataAnnotations;         /// <summary>
    /// Remarks
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYExportRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]    public class Oscal_Ssp_By_Component_ASSEMBLYExportRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<ListType> _ul;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OrderedListType> _ol;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<PreformattedType> _pre;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<object> _hr;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _p;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<TableType> _table;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<ImageType> _img;        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }        public Oscal_Ssp_By_Component_ASSEMBLYExportRemarks() {
            this._h1 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._ul = new global::System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new global::System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new global::System.Collections.ObjectModel.Collection<PreformattedType>();
            this._hr = new global::System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new global::System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._table = new global::System.Collections.ObjectModel.Collection<TableType>();
            this._img = new global::System.Collections.ObjectModel.Collection<ImageType>();
        }        
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public global::System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public global::System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public global::System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public global::System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public global::System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public global::System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public global::System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }        /// <summary>
    /// Inherited Control Implementation Description
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Inherited Control Implementation Description")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYInheritedDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]    public class Oscal_Ssp_By_Component_ASSEMBLYInheritedDescription : MarkupMultilineDatatype {
    }        /// <summary>
    /// Inherited Control Implementation
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Inherited Control Implementation")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYInherited", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]    public class Oscal_Ssp_By_Component_ASSEMBLYInherited {        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Ssp_By_Component_ASSEMBLYInheritedDescription Description {
            get;
            set;
        }        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }        public Oscal_Ssp_By_Component_ASSEMBLYInherited() {
            this._prop = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Role = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get {
                return this._responsible_Role;
            }
            private set {
                this._responsible_Role = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Responsible_RoleSpecified {
            get {
                return (this.Responsible_Role.Count != 0);
            }
        }        /// <summary>
        /// Inherited Universally Unique Identifier
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Inherited Universally Unique Identifier")]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]        public string Uuid {
            get;
            set;
        }                
        /// <summary>
        /// Provided UUID
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Provided UUID")]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="provided-uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]        public string Provided_Uuid {
            get;
            set;
        }
    }        /// <summary>
    /// Satisfied Control Implementation Responsibility
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Satisfied Control Implementation Responsibility")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYSatisfied", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]    public class Oscal_Ssp_By_Component_ASSEMBLYSatisfied {        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Ssp_By_Component_ASSEMBLYSatisfiedDescription Description {
            get;
            set;
        }        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }        public Oscal_Ssp_By_Component_ASSEMBLYSatisfied() {
            this._prop = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Role = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get {
                return this._responsible_Role;
            }
            private set {
                this._responsible_Role = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Responsible_RoleSpecified {
            get {
                return (this.Responsible_Role.Count != 0);
            }
        }        /// <summary>
        /// Remarks
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Ssp_By_Component_ASSEMBLYSatisfiedRemarks Remarks {
            get;
            set;
        }        /// <summary>
        /// Satisfied Universally Unique Identifier
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Satisfied Universally Unique Identifier")]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]        public string Uuid {
            get;
            set;
        }                
        /// <summary>
        /// Responsibility UUID
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Responsibility UUID")]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="responsibility-uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]        public string Responsibility_Uuid {
            get;
            set;
        }
    }        /// <summary>
    /// Satisfied Control Implementation Responsibility Description
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Satisfied Control Implementation Responsibility Description")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYSatisfiedDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]    public class Oscal_Ssp_By_Component_ASSEMBLYSatisfiedDescription : MarkupMultilineDatatype {
    }        /// <summary>
    /// Remarks
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYSatisfiedRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]    public class Oscal_Ssp_By_Component_ASSEMBLYSatisfiedRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<ListType> _ul;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OrderedListType> _ol;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<PreformattedType> _pre;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<object> _hr;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _p;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<TableType> _table;        
        [System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<ImageType> _img;        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }        public Oscal_Ssp_By_Component_ASSEMBLYSatisfiedRemarks() {
            this._h1 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._ul = new global::System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new global::System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new global::System.Collections.ObjectModel.Collection<PreformattedType>();
            this._hr = new global::System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new global::System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._table = new global::System.Collections.ObjectModel.Collection<TableType>();
            this._img = new global::System.Collections.ObjectModel.Collection<ImageType>();
        }        
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public global::System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public global::System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public global::System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public global::System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public global::System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public global::System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }        
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public global::System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }}
