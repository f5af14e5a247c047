using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Serialization;

namespace OSCAL_1_0_4_system_security_plan
{
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Action_ASSEMBLYRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Metadata_Action_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public Collection<InlineMarkupType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return H1.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public Collection<InlineMarkupType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return H2.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public Collection<InlineMarkupType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return H3.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public Collection<InlineMarkupType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return H4.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public Collection<InlineMarkupType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return H5.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public Collection<InlineMarkupType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return H6.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return Ul.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public Collection<OrderedListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return Ol.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return Pre.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hr")]
        public Collection<object> Hr {
            get {
                return _hr;
            }
            private set {
                _hr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return Hr.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public Collection<BlockQuoteType> Blockquote {
            get {
                return _blockquote;
            }
            private set {
                _blockquote = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return Blockquote.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public Collection<InlineMarkupType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return P.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return Table.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public Collection<ImageType> Img {
            get {
                return _img;
            }
            private set {
                _img = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return Img.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<OrderedListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<object> _hr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockQuoteType> _blockquote;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<InlineMarkupType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TableType> _table;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ImageType> _img;
        
        public Oscal_Metadata_Action_ASSEMBLYRemarks() {
            _h1 = new Collection<InlineMarkupType>();
            _h2 = new Collection<InlineMarkupType>();
            _h3 = new Collection<InlineMarkupType>();
            _h4 = new Collection<InlineMarkupType>();
            _h5 = new Collection<InlineMarkupType>();
            _h6 = new Collection<InlineMarkupType>();
            _ul = new Collection<ListType>();
            _ol = new Collection<OrderedListType>();
            _pre = new Collection<PreformattedType>();
            _hr = new Collection<object>();
            _blockquote = new Collection<BlockQuoteType>();
            _p = new Collection<InlineMarkupType>();
            _table = new Collection<TableType>();
            _img = new Collection<ImageType>();
        }
    }
}
