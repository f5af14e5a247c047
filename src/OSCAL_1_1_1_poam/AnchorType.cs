namespace OSCAL_1_1_1_poam {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("anchorType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class AnchorType : IPhraseMarkupGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodeType> _code;
        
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
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        
        public AnchorType() {
            this._code = new System.Collections.ObjectModel.Collection<CodeType>();
            this._em = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._i = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._b = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._strong = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sub = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sup = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._q = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public System.Collections.ObjectModel.Collection<CodeType> Code {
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
                return (this.Code.Count != 0);
            }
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
                return (this.Em.Count != 0);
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
                return (this.I.Count != 0);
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
                return (this.B.Count != 0);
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
                return (this.Strong.Count != 0);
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
                return (this.Sub.Count != 0);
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
                return (this.Sup.Count != 0);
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
                return (this.Q.Count != 0);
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
                return (this.Img.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        public string Href {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }
}
