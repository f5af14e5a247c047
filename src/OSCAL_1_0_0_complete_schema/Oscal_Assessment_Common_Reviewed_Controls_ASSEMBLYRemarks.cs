namespace OSCAL_1_0_0_complete_schema {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System;



    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlType("Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYRemarks : System.Object, IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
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
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return this._h1;
            }
            
            [MemberNotNull(nameof(_h1))]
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
        
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYRemarks() {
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
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            
            [MemberNotNull(nameof(_h2))]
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
        
        [XmlElement("h3")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            
            [MemberNotNull(nameof(_h3))]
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
        
        [XmlElement("h4")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            
            [MemberNotNull(nameof(_h4))]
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
        
        [XmlElement("h5")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            
            [MemberNotNull(nameof(_h5))]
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
        
        [XmlElement("h6")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            
            [MemberNotNull(nameof(_h6))]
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
        
        [XmlElement("ul")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            
            [MemberNotNull(nameof(_ul))]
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
        
        [XmlElement("ol")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            
            [MemberNotNull(nameof(_ol))]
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
        
        [XmlElement("pre")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            
            [MemberNotNull(nameof(_pre))]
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
        
        [XmlElement("hr")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            
            [MemberNotNull(nameof(_hr))]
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
        
        [XmlElement("blockquote")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            
            [MemberNotNull(nameof(_blockquote))]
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
        
        [XmlElement("p")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            
            [MemberNotNull(nameof(_p))]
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
        
        [XmlElement("table")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            
            [MemberNotNull(nameof(_table))]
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
        
        [XmlElement("img")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1002:ListsShouldNotBeExposed", Justification = "Changing this type would break the API.")]
        public System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return this._img;
            }
            
            [MemberNotNull(nameof(_img))]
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
