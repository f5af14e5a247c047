namespace OSCAL_1_0_4_poam {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Back matter")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-back-matter-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Back_Matter_ASSEMBLY {
        
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> _resource;
        
        [System.Xml.Serialization.XmlElementAttribute("resource")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> Resource {
            get {
                return this._resource;
            }
            private set {
                this._resource = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourceSpecified {
            get {
                return (this.Resource.Count != 0);
            }
        }

        public Oscal_Metadata_Back_Matter_ASSEMBLY() {
            this._resource = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Resource")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResource", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Metadata_Back_Matter_ASSEMBLYResource {
        
        private Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle _title;
        
        private Oscal_Metadata_Back_Matter_ASSEMBLYResourceDescription _description;
        
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD> _document_Id;
        
        private Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation _citation;
        
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink> _rlink;
        
        private Oscal_Metadata_Back_Matter_ASSEMBLYResourceBase64 _base64;
        
        private Oscal_Metadata_Back_Matter_ASSEMBLYResourceRemarks _remarks;
        
        private string _uuid;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle Title {
            get {
                return this._title;
            }
            set {
                this._title = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Metadata_Back_Matter_ASSEMBLYResourceDescription Description {
            get {
                return this._description;
            }
            set {
                this._description = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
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
                return (this.Prop.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("document-id")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD> Document_Id {
            get {
                return this._document_Id;
            }
            private set {
                this._document_Id = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Document_IdSpecified {
            get {
                return (this.Document_Id.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("citation")]
        public Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation Citation {
            get {
                return this._citation;
            }
            set {
                this._citation = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rlink")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink> Rlink {
            get {
                return this._rlink;
            }
            private set {
                this._rlink = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RlinkSpecified {
            get {
                return (this.Rlink.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("base64")]
        public Oscal_Metadata_Back_Matter_ASSEMBLYResourceBase64 Base64 {
            get {
                return this._base64;
            }
            set {
                this._base64 = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Metadata_Back_Matter_ASSEMBLYResourceRemarks Remarks {
            get {
                return this._remarks;
            }
            set {
                this._remarks = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute("Resource Universally Unique Identifier")]
        public string Uuid {
            get {
                return this._uuid;
            }
            set {
                this._uuid = value;
            }
        }

        public Oscal_Metadata_Back_Matter_ASSEMBLYResource() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._document_Id = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD>();
            this._rlink = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Resource Title")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle : MarkupLineType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Resource Description")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceDescription : MarkupMultilineType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Citation")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation {
        
        private Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText _text;
        
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("text")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText Text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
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
                return (this.Prop.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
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
                return (this.Link.Count != 0);
            }
        }

        public Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Citation Text")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText : MarkupLineType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Resource link")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink {
        
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Hash_FIELD> _hash;
        
        private string _href;
        
        private string _media_Type;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hash")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Hash_FIELD> Hash {
            get {
                return this._hash;
            }
            private set {
                this._hash = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HashSpecified {
            get {
                return (this.Hash.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute("Hypertext Reference")]
        public string Href {
            get {
                return this._href;
            }
            set {
                this._href = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("media-type")]
        [System.ComponentModel.DescriptionAttribute("Media Type")]
        public string Media_Type {
            get {
                return this._media_Type;
            }
            set {
                this._media_Type = value;
            }
        }

        public Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink() {
            this._hash = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Hash_FIELD>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Hash")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-hash-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Hash_FIELD {
        
        private string _algorithm;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("algorithm")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute("Hash algorithm")]
        public string Algorithm {
            get {
                return this._algorithm;
            }
            set {
                this._algorithm = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Base64")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceBase64", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceBase64 {
        
        private string _filename;
        
        private string _media_Type;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("filename")]
        [System.ComponentModel.DescriptionAttribute("File Name")]
        public string Filename {
            get {
                return this._filename;
            }
            set {
                this._filename = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("media-type")]
        [System.ComponentModel.DescriptionAttribute("Media Type")]
        public string Media_Type {
            get {
                return this._media_Type;
            }
            set {
                this._media_Type = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceRemarks : IBlockElementGroup {
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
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
                return (this.H1.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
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
                return (this.H2.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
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
                return (this.H3.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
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
                return (this.H4.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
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
                return (this.H5.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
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
                return (this.H6.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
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
                return (this.P.Count != 0);
            }
        }
        
        /// <remarks/>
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
                return (this.Ul.Count != 0);
            }
        }
        
        /// <remarks/>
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
                return (this.Ol.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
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
                return (this.Pre.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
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
                return (this.Table.Count != 0);
            }
        }

        public Oscal_Metadata_Back_Matter_ASSEMBLYResourceRemarks() {
            this._h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._p = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<ListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Remarks")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-remarks-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Remarks_FIELD : MarkupMultilineType {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Implementation Status")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-implementation-status-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Implementation_Common_Implementation_Status_ASSEMBLY {
        
        private Oscal_Implementation_Common_Implementation_Status_ASSEMBLYRemarks _remarks;
        
        private string _state;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Implementation_Common_Implementation_Status_ASSEMBLYRemarks Remarks {
            get {
                return this._remarks;
            }
            set {
                this._remarks = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute("Implementation State")]
        public string State {
            get {
                return this._state;
            }
            set {
                this._state = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Implementation_Status_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Implementation_Common_Implementation_Status_ASSEMBLYRemarks : IBlockElementGroup {
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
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
                return (this.H1.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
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
                return (this.H2.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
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
                return (this.H3.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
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
                return (this.H4.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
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
                return (this.H5.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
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
                return (this.H6.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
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
                return (this.P.Count != 0);
            }
        }
        
        /// <remarks/>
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
                return (this.Ul.Count != 0);
            }
        }
        
        /// <remarks/>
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
                return (this.Ol.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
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
                return (this.Pre.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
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
                return (this.Table.Count != 0);
            }
        }

        public Oscal_Implementation_Common_Implementation_Status_ASSEMBLYRemarks() {
            this._h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._p = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<ListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
        }
    }
}
