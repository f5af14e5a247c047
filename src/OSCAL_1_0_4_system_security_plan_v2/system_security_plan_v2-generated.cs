namespace OSCAL_1_0_4_system_security_plan_v2 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Information Type")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_Type {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization> _categorization;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle Title {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeDescription Description {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("categorization")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization> Categorization {
            get {
                return this._categorization;
            }
            private set {
                this._categorization = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CategorizationSpecified
        {
            get { return Categorization.Count != 0; }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_Type() {
            this._categorization = new System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization>();
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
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
        public bool PropSpecified
        {
            get { return Prop.Count != 0; }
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
        public bool LinkSpecified
        {
            get { return Link.Count != 0; }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("confidentiality-impact")]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_Impact Confidentiality_Impact {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("integrity-impact")]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_Impact Integrity_Impact {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("availability-impact")]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeAvailability_Impact Availability_Impact {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.Description("Information Type Universally Unique Identifier")]
        public string Uuid {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("title field")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle : MarkupLineType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Information Type Description")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeDescription : MarkupMultilineType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Information Type Categorization")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<string> _information_Type_Id;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("system")]
        [System.ComponentModel.Description("Information Type Identification System")]
        public string System {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("information-type-id")]
        public System.Collections.ObjectModel.Collection<string> Information_Type_Id {
            get {
                return this._information_Type_Id;
            }
            private set {
                this._information_Type_Id = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool Information_Type_IdSpecified
        {
            get { return Information_Type_Id.Count != 0; }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization() {
            this._information_Type_Id = new System.Collections.ObjectModel.Collection<string>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Confidentiality Impact Level")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_Impact {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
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
        public bool PropSpecified
        {
            get { return Prop.Count != 0; }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_Impact() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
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
        public bool LinkSpecified
        {
            get { return Link.Count != 0; }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("base")]
        public string Base {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("selected")]
        public string Selected {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("adjustment-justification")]
        [System.ComponentModel.Description("Adjustment Justification")]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_ImpactAdjustment_Justification Adjustment_Justification {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_ImpactAdjustment_Justification : IBlockElementGroup {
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
        public bool H1Specified
        {
            get { return H1.Count != 0; }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_ImpactAdjustment_Justification() {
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
        public bool H2Specified
        {
            get { return H2.Count != 0; }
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
        public bool H3Specified
        {
            get { return H3.Count != 0; }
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
        public bool H4Specified
        {
            get { return H4.Count != 0; }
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
        public bool H5Specified
        {
            get { return H5.Count != 0; }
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
        public bool H6Specified
        {
            get { return H6.Count != 0; }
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
        public bool PSpecified
        {
            get { return P.Count != 0; }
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
        public bool UlSpecified
        {
            get { return Ul.Count != 0; }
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
        public bool OlSpecified
        {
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified
        {
            get { return Pre.Count != 0; }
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
        public bool TableSpecified
        {
            get { return Table.Count != 0; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Integrity Impact Level")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_Impact {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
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
        public bool PropSpecified
        {
            get { return Prop.Count != 0; }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_Impact() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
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
        public bool LinkSpecified
        {
            get { return Link.Count != 0; }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("base")]
        public string Base {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("selected")]
        public string Selected {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("adjustment-justification")]
        [System.ComponentModel.Description("Adjustment Justification")]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_ImpactAdjustment_Justification Adjustment_Justification {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_ImpactAdjustment_Justification : IBlockElementGroup {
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
        public bool H1Specified
        {
            get { return H1.Count != 0; }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_ImpactAdjustment_Justification() {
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
        public bool H2Specified
        {
            get { return H2.Count != 0; }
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
        public bool H3Specified
        {
            get { return H3.Count != 0; }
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
        public bool H4Specified
        {
            get { return H4.Count != 0; }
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
        public bool H5Specified
        {
            get { return H5.Count != 0; }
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
        public bool H6Specified
        {
            get { return H6.Count != 0; }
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
        public bool PSpecified
        {
            get { return P.Count != 0; }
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
        public bool UlSpecified
        {
            get { return Ul.Count != 0; }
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
        public bool OlSpecified
        {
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

        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified
        {
            get { return Pre.Count != 0; }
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
        public bool TableSpecified
        {
            get { return Table.Count != 0; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Availability Impact Level")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeAvailability_Impact {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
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
        public bool PropSpecified
        {
            get { return Prop.Count != 0; }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeAvailability_Impact() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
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
        public bool LinkSpecified
        {
            get { return Link.Count != 0; }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("base")]
        public string Base {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("selected")]
        public string Selected {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("adjustment-justification")]
        [System.ComponentModel.Description("Adjustment Justification")]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeAvailability_ImpactAdjustment_Justification Adjustment_Justification {
            get;
            set;
        }
    }
}
