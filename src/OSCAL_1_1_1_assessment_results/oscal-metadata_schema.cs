#pragma warning disable 1591

namespace OSCAL_1_1_1_assessment_results {
    
    
    [System.Xml.Serialization.XmlTypeAttribute("OscalMetadataResponsibleRoleAssemblyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    public class OscalMetadataResponsibleRoleAssemblyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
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
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        /// <summary>
        ///Supports specifying H1 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get { return H1.Count != 0; }
        }
        
        public OscalMetadataResponsibleRoleAssemblyRemarks() {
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

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }

        /// <summary>
        ///Supports specifying H2 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get { return H2.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }

        /// <summary>
        ///Supports specifying H3 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get { return H3.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }

        /// <summary>
        ///Supports specifying H4 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get { return H4.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }

        /// <summary>
        ///Supports specifying H5 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get { return H5.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }

        /// <summary>
        ///Supports specifying H6 Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get { return H6.Count != 0; }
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
        
        /// <summary>
        ///Supports specifying Ul Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get { return Ul.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Ol Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get { return Ol.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Pre Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get { return Pre.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Hr Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get { return Hr.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Blockquote Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get { return Blockquote.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        /// <summary>
        ///Supports specifying P Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get { return P.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Table Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get { return Table.Count != 0; }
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
        
        /// <summary>
        ///Supports specifying Img Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get { return Img.Count != 0; }
        }
    }
    
    /// <summary>
    ///A reference to a role with responsibility for performing a function relative to the containing object, optionally associated with a set of persons and/or organizations that perform that role.
    ///</summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Responsible Role</b> : A reference to a role with responsibility for performing a function relative to the containing object, optionally associated with a set of persons and/or organizations that perform that role.")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-responsible-role-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    public class OscalMetadataResponsibleRoleAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _partyUuid;

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }

        /// <summary>
        ///Supports specifying Prop Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get { return Prop.Count != 0; }
        }
        
        public OscalMetadataResponsibleRoleAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._partyUuid = new System.Collections.ObjectModel.Collection<string>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        /// <summary>
        ///Supports specifying Link Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get { return Link.Count != 0; }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0" +
            "-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [System.Xml.Serialization.XmlElementAttribute("party-uuid")]
        public System.Collections.ObjectModel.Collection<string> PartyUuid {
            get {
                return this._partyUuid;
            }
            private set {
                this._partyUuid = value;
            }
        }
        
        /// <summary>
        ///Supports specifying PartyUuid Specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartyUuidSpecified {
            get { return PartyUuid.Count != 0; }
        }
        
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalMetadataResponsibleRoleAssemblyRemarks Remarks {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Responsible Role ID</b> : A human-oriented identifier reference to a role performed.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("role-id")]
        public string RoleId {
            get;
            set;
        }
    }
}
