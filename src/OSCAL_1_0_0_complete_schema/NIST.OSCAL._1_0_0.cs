namespace OSCAL_1_0_0_complete_schema {
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ar_Finding_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ar_Result_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Activity_ASSEMBLYStepTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Activity_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Assessment_Part_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Finding_Target_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Observation_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Response_ASSEMBLYRequired_AssetTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Response_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Risk_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Subject_Reference_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Assessment_Common_Task_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Catalog_Common_Parameter_ASSEMBLYLabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Catalog_Common_Parameter_Selection_ASSEMBLYChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Catalog_Common_Part_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Catalog_Control_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Catalog_Group_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Component_Definition_Defined_Component_ASSEMBLYPurpose))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Component_Definition_Defined_Component_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_Protocol_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_System_Component_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_System_User_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Link_ASSEMBLYText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Location_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Metadata_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Revision_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Role_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Poam_Poam_Item_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Profile_Add_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Profile_Group_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Profile_Modify_ASSEMBLYSet_ParameterLabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ssp_Diagram_ASSEMBLYCaption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CodeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarkupLineDatatype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreformattedType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableCellType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("inlineMarkupType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    public class InlineMarkupType : IInlineMarkupGroup, IPhraseMarkupGroup
    {
        private System.Collections.ObjectModel.Collection<AnchorType> _a;
        
        private System.Collections.ObjectModel.Collection<InsertType> _insert;
        
        private System.Collections.ObjectModel.Collection<object> _br;
        
        private System.Collections.ObjectModel.Collection<CodeType> _code;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _em;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _i;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _b;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _strong;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _sub;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _sup;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _q;
        
        private System.Collections.ObjectModel.Collection<ImageType> _img;

        public InlineMarkupType()
        {
            this._a = new System.Collections.ObjectModel.Collection<AnchorType>();
            this._insert = new System.Collections.ObjectModel.Collection<InsertType>();
            this._br = new System.Collections.ObjectModel.Collection<object>();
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
        
        [System.Xml.Serialization.XmlElementAttribute("a")]
        public System.Collections.ObjectModel.Collection<AnchorType> A {
            get {
                return this._a;
            }
            private set {
                this._a = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASpecified {
            get {
                return 0 != this.A.Count;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("insert")]
        public System.Collections.ObjectModel.Collection<InsertType> Insert {
            get {
                return this._insert;
            }
            private set {
                this._insert = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertSpecified {
            get {
                return 0 != this.Insert.Count;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("br")]
        public System.Collections.ObjectModel.Collection<object> Br {
            get {
                return this._br;
            }
            private set {
                this._br = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrSpecified {
            get {
                return 0 != this.Br.Count;
            }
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
                return 0 != this.Code.Count;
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
                return 0 != this.Em.Count;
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
                return 0 != this.I.Count;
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
                return 0 != this.B.Count;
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
                return 0 != this.Strong.Count;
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
                return 0 != this.Sub.Count;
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
                return 0 != this.Sup.Count;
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
                return 0 != this.Q.Count;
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
                return 0 != this.Img.Count;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get; set;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Revision_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Document Title")]
    public class Oscal_Metadata_Revision_ASSEMBLYTitle : MarkupLineDatatype {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Metadata_ASSEMBLYRevisions", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Metadata_Metadata_ASSEMBLYRevisions {
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY> _revision;
        
        public Oscal_Metadata_Metadata_ASSEMBLYRevisions() {
            this._revision = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("revision")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY> Revision {
            get {
                return this._revision;
            }
            private set {
                this._revision = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RevisionSpecified {
            get {
                return 0 != this.Revision.Count;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("codeType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CodeType : InlineMarkupType {
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class {
            get; set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("anchorType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    public class AnchorType : IPhraseMarkupGroup
    {
        private System.Collections.ObjectModel.Collection<CodeType> _code;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _em;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _i;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _b;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _strong;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _sub;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _sup;
        
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _q;
        
        private System.Collections.ObjectModel.Collection<ImageType> _img;

        public AnchorType()
        {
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
                return 0 != this.Code.Count;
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
                return 0 != this.Em.Count;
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
                return 0 != this.I.Count;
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
                return 0 != this.B.Count;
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
                return 0 != this.Strong.Count;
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
                return 0 != this.Sub.Count;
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
                return 0 != this.Sup.Count;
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
                return 0 != this.Q.Count;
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
                return 0 != this.Img.Count;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        public string Href {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title {
            get; set;
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get; set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("imageType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ImageType {
        [System.Xml.Serialization.XmlAttributeAttribute("alt")]
        public string Alt {
            get; set;
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("src")]
        public string Src {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title {
            get; set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("insertType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("An insert can be used to identify a placeholder for dynamically inserting text related to a specific object, which is referenced by the object\'s identifier using an")]
    public class InsertType {
        [System.ComponentModel.DescriptionAttribute("The type of object to include from (e.g., parameter, control, component, role, etc.)")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type {
            get; set;
        }

        [System.ComponentModel.DescriptionAttribute("The identity of the object to insert a value for. The identity will be selected from the index of objects of the specified")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("id-ref")]
        public string Id_Ref {
            get; set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-property-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Property")]
    public class Oscal_Metadata_Property_ASSEMBLY {
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Metadata_Property_ASSEMBLYRemarks Remarks {
            get; set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("Property Name")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get; set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{1" +
            "2}")]
        [System.ComponentModel.DescriptionAttribute("Property Universally Unique Identifier")]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid {
            get; set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [System.ComponentModel.DescriptionAttribute("Property Namespace")]
        [System.Xml.Serialization.XmlAttributeAttribute("ns")]
        public string Ns {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.ComponentModel.DescriptionAttribute("Property Value")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("value")]
        public string Value {
            get; set;
        }

        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("Property Class")]
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class {
            get; set;
        }
    }
}
