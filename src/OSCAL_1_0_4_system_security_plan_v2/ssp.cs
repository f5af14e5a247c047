namespace OSCAL_1_0_4_system_security_plan_v2 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYExportProvidedRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Ssp_By_Component_ASSEMBLYExportProvidedRemarks : IBlockElementGroup
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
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
                return ((bool)(this.H1.Count != 0));
            }
        }
        
        public Oscal_Ssp_By_Component_ASSEMBLYExportProvidedRemarks() {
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

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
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
                return ((bool)(this.H2.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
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
                return ((bool)(this.H3.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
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
                return ((bool)(this.H4.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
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
                return ((bool)(this.H5.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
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
                return ((bool)(this.H6.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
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
                return ((bool)(this.P.Count != 0));
            }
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified {
            get {
                return ((bool)(this.Ul.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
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
                return ((bool)(this.Ol.Count != 0));
            }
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified {
            get {
                return ((bool)(this.Pre.Count != 0));
            }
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified {
            get {
                return ((bool)(this.Table.Count != 0));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Control Implementation Responsibility")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYExportResponsibility", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Ssp_By_Component_ASSEMBLYExportResponsibility {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;

        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Ssp_By_Component_ASSEMBLYExportResponsibilityDescription Description {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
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
                return ((bool)(this.Prop.Count != 0));
            }
        }
        
        public Oscal_Ssp_By_Component_ASSEMBLYExportResponsibility() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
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
                return ((bool)(this.Link.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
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
                return ((bool)(this.Responsible_Role.Count != 0));
            }
        }

        [System.ComponentModel.Description("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Ssp_By_Component_ASSEMBLYExportResponsibilityRemarks Remarks {
            get;
            set;
        }

        [System.ComponentModel.Description("Responsibility Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid {
            get;
            set;
        }

        [System.ComponentModel.Description("Provided UUID")]
        [System.Xml.Serialization.XmlAttributeAttribute("provided-uuid")]
        public string Provided_Uuid {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Control Implementation Responsibility Description")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYExportResponsibilityDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Ssp_By_Component_ASSEMBLYExportResponsibilityDescription : MarkupMultilineType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYExportResponsibilityRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Ssp_By_Component_ASSEMBLYExportResponsibilityRemarks : IBlockElementGroup
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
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
                return ((bool)(this.H1.Count != 0));
            }
        }
        
        public Oscal_Ssp_By_Component_ASSEMBLYExportResponsibilityRemarks() {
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

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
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
                return ((bool)(this.H2.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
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
                return ((bool)(this.H3.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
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
                return ((bool)(this.H4.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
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
                return ((bool)(this.H5.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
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
                return ((bool)(this.H6.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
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
                return ((bool)(this.P.Count != 0));
            }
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified {
            get {
                return ((bool)(this.Ul.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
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
                return ((bool)(this.Ol.Count != 0));
            }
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified {
            get {
                return ((bool)(this.Pre.Count != 0));
            }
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified {
            get {
                return ((bool)(this.Table.Count != 0));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYExportRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Ssp_By_Component_ASSEMBLYExportRemarks : IBlockElementGroup {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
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
                return ((bool)(this.H1.Count != 0));
            }
        }
        
        public Oscal_Ssp_By_Component_ASSEMBLYExportRemarks() {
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

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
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
                return ((bool)(this.H2.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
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
                return ((bool)(this.H3.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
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
                return ((bool)(this.H4.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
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
                return ((bool)(this.H5.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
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
                return ((bool)(this.H6.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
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
                return ((bool)(this.P.Count != 0));
            }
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified {
            get {
                return ((bool)(this.Ul.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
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
                return ((bool)(this.Ol.Count != 0));
            }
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified {
            get {
                return ((bool)(this.Pre.Count != 0));
            }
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified {
            get {
                return ((bool)(this.Table.Count != 0));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Inherited Control Implementation")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYInherited", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Ssp_By_Component_ASSEMBLYInherited {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;

        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Ssp_By_Component_ASSEMBLYInheritedDescription Description {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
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
                return ((bool)(this.Prop.Count != 0));
            }
        }
        
        public Oscal_Ssp_By_Component_ASSEMBLYInherited() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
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
                return ((bool)(this.Link.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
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
                return ((bool)(this.Responsible_Role.Count != 0));
            }
        }

        [System.ComponentModel.Description("Inherited Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid {
            get;
            set;
        }

        [System.ComponentModel.Description("Provided UUID")]
        [System.Xml.Serialization.XmlAttributeAttribute("provided-uuid")]
        public string Provided_Uuid {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Inherited Control Implementation Description")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYInheritedDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Ssp_By_Component_ASSEMBLYInheritedDescription : MarkupMultilineType {
    }
}
