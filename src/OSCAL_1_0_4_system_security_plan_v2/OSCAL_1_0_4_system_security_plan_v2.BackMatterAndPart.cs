    namespace OSCAL_1_0_4_system_security_plan_v2 {
        using System.Diagnostics;
        using System.Xml.Serialization;
        using System.Xml.Schema;
        using System;
        using System.ComponentModel;
        using System.ComponentModel.DataAnnotations;
        
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-back-matter-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        [
        Description("Back matter")]
        public class Oscal_Metadata_Back_Matter_ASSEMBLY {
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> _resource;
            
            [System.Xml.Serialization.XmlElementAttribute("resource")]
            public System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> Resource {
                get {
                    return _resource;
                }
                private set {
                    _resource = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ResourceSpecified {
                get { return Resource.Count != 0;}
            }

            public Oscal_Metadata_Back_Matter_ASSEMBLY() {
            _resource = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource>();
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResource", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
        [
        Description("Resource")]
        public class Oscal_Metadata_Back_Matter_ASSEMBLYResource {
            
            [System.Xml.Serialization.XmlElementAttribute("title")]
            public Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle Title {
                get ;
                set ;
            }
            
            [System.Xml.Serialization.XmlElementAttribute("description")]
            public Oscal_Metadata_Back_Matter_ASSEMBLYResourceDescription Description {
                get ;
                set ;
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
            
            [System.Xml.Serialization.XmlElementAttribute("prop")]
            public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
                get {
                    return _prop;
                }
                private set {
                    _prop = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool PropSpecified {
                get { return Prop.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD> _document_Id;

            [System.Xml.Serialization.XmlElementAttribute("document-id")]
            public System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD> Document_Id {
                get {
                    return _document_Id;
                }
                private set {
                    _document_Id = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool Document_IdSpecified {
                get { return Document_Id.Count != 0;}
            }

            [System.Xml.Serialization.XmlElementAttribute("citation")]
            public Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation Citation {
                get;
                set;
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink> _rlink;
            
            [System.Xml.Serialization.XmlElementAttribute("rlink")]
            public System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink> Rlink {
                get {
                    return _rlink;
                }
                private set {
                    _rlink = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool RlinkSpecified {
                get { return Rlink.Count != 0;}
            }

            [System.Xml.Serialization.XmlElementAttribute("base64")]
            public Oscal_Metadata_Back_Matter_ASSEMBLYResourceBase64 Base64 {
                get;
                set;
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("remarks")]
            [
            Description("Remarks")]
            public Oscal_Metadata_Back_Matter_ASSEMBLYResourceRemarks Remarks {
                get ;
                set ;
            }

            [System.Xml.Serialization.XmlAttribute("uuid")]
            [System.ComponentModel.DataAnnotations.Required()]
            [
            Description("Resource Universally Unique Identifier")]
            public string Uuid {
                get ;
                set ;
            }

            public Oscal_Metadata_Back_Matter_ASSEMBLYResource() {
                _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
                _document_Id = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD>();
                _rlink = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink>();
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        [
        Description("Resource Title")]
        public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle : MarkupLineType {
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        [
        Description("Resource Description")]
        public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceDescription : MarkupMultilineType {
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
        [
        Description("Citation")]
        public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation {
            
            [System.Xml.Serialization.XmlElementAttribute("text")]
            [System.ComponentModel.DataAnnotations.Required()]
            public Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText Text {
                get ;
                set ;
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
            
            [System.Xml.Serialization.XmlElementAttribute("prop")]
            public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
                get {
                    return _prop;
                }
                private set {
                    _prop = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool PropSpecified {
                get { return Prop.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
            
            [System.Xml.Serialization.XmlElementAttribute("link")]
            public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
                get {
                    return _link;
                }
                private set {
                    _link = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool LinkSpecified {
                get { return Link.Count != 0;}
            }

            public Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitation() {
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        [
        Description("Citation Text")]
        public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText : MarkupLineType {
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
        [
        Description("Resource link")]
        public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink {
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<Oscal_Metadata_Hash_FIELD> _hash;
            
            [System.Xml.Serialization.XmlElementAttribute("hash")]
            public System.Collections.ObjectModel.Collection<Oscal_Metadata_Hash_FIELD> Hash {
                get {
                    return _hash;
                }
                private set {
                    _hash = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool HashSpecified {
                get { return Hash.Count != 0;}
            }

            [System.Xml.Serialization.XmlAttribute("href")]
            [System.ComponentModel.DataAnnotations.Required()]
            [
            Description("Hypertext Reference")]
            public string Href {
                get ;
                set ;
            }
            
            [System.Xml.Serialization.XmlAttribute("media-type")]
            [
            Description("Media Type")]
            public string Media_Type {
                get ;
                set ;
            }

            public Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink() {
                _hash = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Hash_FIELD>();
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-hash-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        [
        Description("Hash")]
        public class Oscal_Metadata_Hash_FIELD {
            
            [System.Xml.Serialization.XmlTextAttribute()]
            public string Value {
                get ;
                set ;
            }
            
            [System.Xml.Serialization.XmlAttribute("algorithm")]
            [System.ComponentModel.DataAnnotations.Required()]
            [
            Description("Hash algorithm")]
            public string Algorithm {
                get ;
                set ;
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceBase64", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        [
        Description("Base64")]
        public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceBase64 {
            
            [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
            public byte[] Value {
                get ;
                set ;
            }
            
            [System.Xml.Serialization.XmlAttribute("filename")]
            [
            Description("File Name")]
            public string Filename {
                get ;
                set ;
            }
            
            [System.Xml.Serialization.XmlAttribute("media-type")]
            [
            Description("Media Type")]
            public string Media_Type {
                get ;
                set ;
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Back_Matter_ASSEMBLYResourceRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
        public class Oscal_Metadata_Back_Matter_ASSEMBLYResourceRemarks : IBlockElementGroup {
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
            
            [System.Xml.Serialization.XmlElementAttribute("h1")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
                get {
                    return _h1;
                }
                private set {
                    _h1 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H1Specified {
                get { return H1.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
            
            [System.Xml.Serialization.XmlElementAttribute("h2")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
                get {
                    return _h2;
                }
                private set {
                    _h2 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H2Specified {
                get { return H2.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
            
            [System.Xml.Serialization.XmlElementAttribute("h3")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
                get {
                    return _h3;
                }
                private set {
                    _h3 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H3Specified {
                get { return H3.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
            
            [System.Xml.Serialization.XmlElementAttribute("h4")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
                get {
                    return _h4;
                }
                private set {
                    _h4 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H4Specified {
                get { return H4.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
            
            [System.Xml.Serialization.XmlElementAttribute("h5")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
                get {
                    return _h5;
                }
                private set {
                    _h5 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H5Specified {
                get { return H5.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
            
            [System.Xml.Serialization.XmlElementAttribute("h6")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
                get {
                    return _h6;
                }
                private set {
                    _h6 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H6Specified {
                get { return H6.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _p;
            
            [System.Xml.Serialization.XmlElementAttribute("p")]
            public System.Collections.ObjectModel.Collection<BlockElementType> P {
                get {
                    return _p;
                }
                private set {
                    _p = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool PSpecified {
                get { return P.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<ListType> _ul;
            
            [System.Xml.Serialization.XmlElementAttribute("ul")]
            public System.Collections.ObjectModel.Collection<ListType> Ul {
                get {
                    return _ul;
                }
                private set {
                    _ul = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool UlSpecified {
                get { return Ul.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<ListType> _ol;
            
            [System.Xml.Serialization.XmlElementAttribute("ol")]
            public System.Collections.ObjectModel.Collection<ListType> Ol {
                get {
                    return _ol;
                }
                private set {
                    _ol = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool OlSpecified {
                get { return Ol.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
            
            [System.Xml.Serialization.XmlElementAttribute("pre")]
            public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
                get {
                    return _pre;
                }
                private set {
                    _pre = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool PreSpecified {
                get { return Pre.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<TableType> _table;
            
            [System.Xml.Serialization.XmlElementAttribute("table")]
            public System.Collections.ObjectModel.Collection<TableType> Table {
                get {
                    return _table;
                }
                private set {
                    _table = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool TableSpecified {
                get { return Table.Count != 0;}
            }

            public Oscal_Metadata_Back_Matter_ASSEMBLYResourceRemarks() {
                _h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _p = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _ul = new System.Collections.ObjectModel.Collection<ListType>();
                _ol = new System.Collections.ObjectModel.Collection<ListType>();
                _pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
                _table = new System.Collections.ObjectModel.Collection<TableType>();
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("oscal-ssp-adjustment-justification-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        [
        Description("Adjustment Justification")]
        public class Oscal_Ssp_Adjustment_Justification_FIELD : MarkupMultilineType {
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-remarks-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        [
        Description("Remarks")]
        public class Oscal_Metadata_Remarks_FIELD : MarkupMultilineType {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("oscal-catalog-common-part-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        [
        Description("Part")]
        public class Oscal_Catalog_Common_Part_ASSEMBLY : IBlockElementGroup {
            
            [System.Xml.Serialization.XmlElementAttribute("title")]
            public Oscal_Catalog_Common_Part_ASSEMBLYTitle Title {
                get ;
                set ;
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
            
            [System.Xml.Serialization.XmlElementAttribute("prop")]
            public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
                get {
                    return _prop;
                }
                private set {
                    _prop = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool PropSpecified {
                get { return Prop.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
            
            [System.Xml.Serialization.XmlElementAttribute("h1")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
                get {
                    return _h1;
                }
                private set {
                    _h1 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H1Specified {
                get { return H1.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
            
            [System.Xml.Serialization.XmlElementAttribute("h2")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
                get {
                    return _h2;
                }
                private set {
                    _h2 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H2Specified {
                get { return H2.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
            
            [System.Xml.Serialization.XmlElementAttribute("h3")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
                get {
                    return _h3;
                }
                private set {
                    _h3 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H3Specified {
                get { return H3.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
            
            [System.Xml.Serialization.XmlElementAttribute("h4")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
                get {
                    return _h4;
                }
                private set {
                    _h4 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H4Specified {
                get { return H4.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
            
            [System.Xml.Serialization.XmlElementAttribute("h5")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
                get {
                    return _h5;
                }
                private set {
                    _h5 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H5Specified {
                get { return H5.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
            
            [System.Xml.Serialization.XmlElementAttribute("h6")]
            public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
                get {
                    return _h6;
                }
                private set {
                    _h6 = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H6Specified {
                get { return H6.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<BlockElementType> _p;
            
            [System.Xml.Serialization.XmlElementAttribute("p")]
            public System.Collections.ObjectModel.Collection<BlockElementType> P {
                get {
                    return _p;
                }
                private set {
                    _p = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool PSpecified {
                get { return P.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<ListType> _ul;
            
            [System.Xml.Serialization.XmlElementAttribute("ul")]
            public System.Collections.ObjectModel.Collection<ListType> Ul {
                get {
                    return _ul;
                }
                private set {
                    _ul = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool UlSpecified {
                get { return Ul.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<ListType> _ol;
            
            [System.Xml.Serialization.XmlElementAttribute("ol")]
            public System.Collections.ObjectModel.Collection<ListType> Ol {
                get {
                    return _ol;
                }
                private set {
                    _ol = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool OlSpecified {
                get { return Ol.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
            
            [System.Xml.Serialization.XmlElementAttribute("pre")]
            public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
                get {
                    return _pre;
                }
                private set {
                    _pre = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool PreSpecified {
                get { return Pre.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<TableType> _table;
            
            [System.Xml.Serialization.XmlElementAttribute("table")]
            public System.Collections.ObjectModel.Collection<TableType> Table {
                get {
                    return _table;
                }
                private set {
                    _table = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool TableSpecified {
                get { return Table.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Part_ASSEMBLY> _part;
            
            [System.Xml.Serialization.XmlElementAttribute("part")]
            public System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Part_ASSEMBLY> Part {
                get {
                    return _part;
                }
                private set {
                    _part = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool PartSpecified {
                get { return Part.Count != 0;}
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
            
            [System.Xml.Serialization.XmlElementAttribute("link")]
            public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
                get {
                    return _link;
                }
                private set {
                    _link = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool LinkSpecified {
                get { return Link.Count != 0;}
            }
            
            [System.Xml.Serialization.XmlAttribute("id")]
            [
            Description("Part Identifier")]
            public string Id {
                get ;
                set ;
            }
            
            [System.Xml.Serialization.XmlAttribute("name")]
            [System.ComponentModel.DataAnnotations.Required()]
            [
            Description("Part Name")]
            public string Name {
                get ;
                set ;
            }
            
            [System.Xml.Serialization.XmlAttribute("ns")]
            [
            Description("Part Namespace")]
            public string Ns {
                get ;
                set ;
            }
            
            [System.Xml.Serialization.XmlAttribute("class")]
            [
            Description("Part Class")]
            public string Class {
                get ;
                set ;
            }

            public Oscal_Catalog_Common_Part_ASSEMBLY() {
                _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
                _h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _p = new System.Collections.ObjectModel.Collection<BlockElementType>();
                _ul = new System.Collections.ObjectModel.Collection<ListType>();
                _ol = new System.Collections.ObjectModel.Collection<ListType>();
                _pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
                _table = new System.Collections.ObjectModel.Collection<TableType>();
                _part = new System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Part_ASSEMBLY>();
                _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("Oscal_Catalog_Common_Part_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        [
        Description("Part Title")]
        public class Oscal_Catalog_Common_Part_ASSEMBLYTitle : MarkupLineType {
        }
    }
