using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace OSCAL_1_0_4_poam {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Responsible_Party_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Metadata_Responsible_Party_ASSEMBLYRemarks : IBlockElementGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }

        public Oscal_Metadata_Responsible_Party_ASSEMBLYRemarks() {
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Metadata_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Metadata_Metadata_ASSEMBLYRemarks : IBlockElementGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }

        public Oscal_Metadata_Metadata_ASSEMBLYRemarks() {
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-import-ssp-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Import System Security Plan")]
    public class Oscal_Assessment_Common_Import_Ssp_ASSEMBLY {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Assessment_Common_Import_Ssp_ASSEMBLYRemarks Remarks { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [System.ComponentModel.DescriptionAttribute("System Security Plan Reference")]
        [RequiredAttribute()]
        public string Href { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Import_Ssp_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Assessment_Common_Import_Ssp_ASSEMBLYRemarks : IBlockElementGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }

        public Oscal_Assessment_Common_Import_Ssp_ASSEMBLYRemarks() {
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-system-id-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("System Identification")]
    public class Oscal_Implementation_Common_System_Id_FIELD {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("identifier-type")]
        [System.ComponentModel.DescriptionAttribute("Identification System Type")]
        public string Identifier_Type { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-poam-local-definitions-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Local Definitions")]
    public class Oscal_Poam_Local_Definitions_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> _component;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> _inventory_Item;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("component")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> Component {
            get {
                return this._component;
            }
            private set {
                this._component = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComponentSpecified {
            get {
                return (this.Component.Count != 0);
            }
        }
        
        public Oscal_Poam_Local_Definitions_ASSEMBLY() {
            this._component = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY>();
            this._inventory_Item = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inventory-item")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> Inventory_Item {
            get {
                return this._inventory_Item;
            }
            private set {
                this._inventory_Item = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Inventory_ItemSpecified {
            get {
                return (this.Inventory_Item.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Poam_Local_Definitions_ASSEMBLYRemarks Remarks { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-system-component-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Component")]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
                
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Protocol_ASSEMBLY> _protocol;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        [RequiredAttribute()]
        public Oscal_Implementation_Common_System_Component_ASSEMBLYTitle Title { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        [RequiredAttribute()]
        public Oscal_Implementation_Common_System_Component_ASSEMBLYDescription Description { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("purpose")]
        public Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose Purpose { get; set; }
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        public Oscal_Implementation_Common_System_Component_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
            this._protocol = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Protocol_ASSEMBLY>();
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("status")]
        [RequiredAttribute()]
        public Oscal_Implementation_Common_System_Component_ASSEMBLYStatus Status { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get {
                return this._responsible_Role;
            }
            private set {
                this._responsible_Role = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_RoleSpecified {
            get {
                return (this.Responsible_Role.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("protocol")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Protocol_ASSEMBLY> Protocol {
            get {
                return this._protocol;
            }
            private set {
                this._protocol = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProtocolSpecified {
            get {
                return (this.Protocol.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Implementation_Common_System_Component_ASSEMBLYRemarks Remarks { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute("Component Identifier")]
        [RequiredAttribute()]
        public string Uuid { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DescriptionAttribute("Component Type")]
        [RequiredAttribute()]
        public string Type { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_System_Component_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Component Title")]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLYTitle : MarkupLineType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_System_Component_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Component Description")]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLYDescription : MarkupMultilineType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Purpose")]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose : MarkupLineType {
    }
}
