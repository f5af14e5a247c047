namespace OSCAL_1_0_4_poam {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Plan of Action and Milestones (POA&amp;M)
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-poam-plan-of-action-and-milestones-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Xml.Serialization.XmlRootAttribute("plan-of-action-and-milestones", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Plan of Action and Milestones (POA&amp;M)")]
    public class Oscal_Poam_Plan_Of_Action_And_Milestones_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLY> _observation;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLY> _risk;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Poam_Poam_Item_ASSEMBLY> _poam_Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> _back_Matter;
        
        [System.Xml.Serialization.XmlElementAttribute("metadata")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Metadata_Metadata_ASSEMBLY Metadata {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("import-ssp")]
        public Oscal_Assessment_Common_Import_Ssp_ASSEMBLY Import_Ssp {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("system-id")]
        public Oscal_Implementation_Common_System_Id_FIELD System_Id {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("local-definitions")]
        public Oscal_Poam_Local_Definitions_ASSEMBLY Local_Definitions {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("observation")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLY> Observation {
            get {
                return this._observation;
            }
            private set {
                this._observation = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Observation collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObservationSpecified {
            get {
                return this.Observation.Count != 0;
            }
        }
        
        public Oscal_Poam_Plan_Of_Action_And_Milestones_ASSEMBLY() {
            this._observation = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLY>();
            this._risk = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLY>();
            this._poam_Item = new System.Collections.ObjectModel.Collection<Oscal_Poam_Poam_Item_ASSEMBLY>();
            this._back_Matter = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("risk")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLY> Risk {
            get {
                return this._risk;
            }
            private set {
                this._risk = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Risk collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RiskSpecified {
            get {
                return this.Risk.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("poam-item")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public System.Collections.ObjectModel.Collection<Oscal_Poam_Poam_Item_ASSEMBLY> Poam_Item {
            get {
                return this._poam_Item;
            }
            private set {
                this._poam_Item = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("back-matter")]
        [System.Xml.Serialization.XmlArrayItemAttribute("resource", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> Back_Matter {
            get {
                return this._back_Matter;
            }
            private set {
                this._back_Matter = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Back_Matter collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Back_MatterSpecified {
            get {
                return this.Back_Matter.Count != 0;
            }
        }
        
        /// <summary>
        /// POA&amp;M Universally Unique Identifier
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute("POA&amp;M Universally Unique Identifier")]
        public string Uuid {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Publication metadata
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-metadata-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Publication metadata")]
    public class Oscal_Metadata_Metadata_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY> _revisions;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD> _document_Id;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Role_ASSEMBLY> _role;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Location_ASSEMBLY> _location;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Party_ASSEMBLY> _party;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> _responsible_Party;
        
        /// <summary>
        /// Document Title
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute("Document Title")]
        public Oscal_Metadata_Metadata_ASSEMBLYTitle Title {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("published", DataType="dateTime")]
        public System.DateTime Published {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Published property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("last-modified", DataType="dateTime")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public System.DateTime Last_Modified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("version")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Version {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("oscal-version")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Oscal_Version {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("revisions")]
        [System.Xml.Serialization.XmlArrayItemAttribute("revision", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY> Revisions {
            get {
                return this._revisions;
            }
            private set {
                this._revisions = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Revisions collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RevisionsSpecified {
            get {
                return this.Revisions.Count != 0;
            }
        }
        
        public Oscal_Metadata_Metadata_ASSEMBLY() {
            this._revisions = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY>();
            this._document_Id = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD>();
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Role_ASSEMBLY>();
            this._location = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Location_ASSEMBLY>();
            this._party = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Party_ASSEMBLY>();
            this._responsible_Party = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("document-id")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD> Document_Id {
            get {
                return this._document_Id;
            }
            private set {
                this._document_Id = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Document_Id collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Document_IdSpecified {
            get {
                return this.Document_Id.Count != 0;
            }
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
        
        /// <summary>
        /// Gets or sets a value indicating whether the Prop collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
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
        
        /// <summary>
        /// Gets or sets a value indicating whether the Link collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Role_ASSEMBLY> Role {
            get {
                return this._role;
            }
            private set {
                this._role = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Role collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoleSpecified {
            get {
                return this.Role.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("location")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Location_ASSEMBLY> Location {
            get {
                return this._location;
            }
            private set {
                this._location = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Location collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocationSpecified {
            get {
                return this.Location.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Party_ASSEMBLY> Party {
            get {
                return this._party;
            }
            private set {
                this._party = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Party collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartySpecified {
            get {
                return this.Party.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> Responsible_Party {
            get {
                return this._responsible_Party;
            }
            private set {
                this._responsible_Party = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Responsible_Party collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_PartySpecified {
            get {
                return this.Responsible_Party.Count != 0;
            }
        }
        
        /// <summary>
        /// Remarks
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Metadata_Metadata_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Document Title
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Metadata_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Document Title")]
    public class Oscal_Metadata_Metadata_ASSEMBLYTitle : MarkupLineType {
        
        public Oscal_Metadata_Metadata_ASSEMBLYTitle() {
        }
    }
    
    /// <summary>
    /// OSCAL Assessment Model - Common Definitions
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("markupLineType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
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
    public class MarkupLineType : IMixedInlineMarkupGroup, IPhraseInlineMarkupGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _code;
        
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
        private System.Collections.ObjectModel.Collection<InsertType> _insert;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AnchorType> _a;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImageType> _img;
        
        /// <summary>
        /// Collection of code element(s).
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Code {
            get {
                return this._code;
            }
            private set {
                this._code = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Code collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodeSpecified {
            get {
                return this.Code.Count != 0;
            }
        }
        
        public MarkupLineType() {
            this._code = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._em = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._i = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._b = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._strong = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sub = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._sup = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._q = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._insert = new System.Collections.ObjectModel.Collection<InsertType>();
            this._a = new System.Collections.ObjectModel.Collection<AnchorType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
        }
        
        /// <summary>
        /// Collection of em element(s).
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("em")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Em {
            get {
                return this._em;
            }
            private set {
                this._em = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Em collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmSpecified {
            get {
                return this.Em.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of i element(s).
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> I {
            get {
                return this._i;
            }
            private set {
                this._i = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the I collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ISpecified {
            get {
                return this.I.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of b element(s).
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("b")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> B {
            get {
                return this._b;
            }
            private set {
                this._b = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the B collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSpecified {
            get {
                return this.B.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of strong element(s).
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("strong")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Strong {
            get {
                return this._strong;
            }
            private set {
                this._strong = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Strong collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrongSpecified {
            get {
                return this.Strong.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of sub element(s).
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sub {
            get {
                return this._sub;
            }
            private set {
                this._sub = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Sub collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubSpecified {
            get {
                return this.Sub.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of sup element(s).
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sup {
            get {
                return this._sup;
            }
            private set {
                this._sup = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Sup collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupSpecified {
            get {
                return this.Sup.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of q element(s).
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("q")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Q {
            get {
                return this._q;
            }
            private set {
                this._q = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Q collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QSpecified {
            get {
                return this.Q.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of insert element(s).
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("insert")]
        public System.Collections.ObjectModel.Collection<InsertType> Insert {
            get {
                return this._insert;
            }
            private set {
                this._insert = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Insert collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertSpecified {
            get {
                return this.Insert.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of a element(s).
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("a")]
        public System.Collections.ObjectModel.Collection<AnchorType> A {
            get {
                return this._a;
            }
            private set {
                this._a = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the A collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASpecified {
            get {
                return this.A.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of img element(s).
        ///</summary>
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
        /// Gets or sets a value indicating whether the Img collection property is specified.
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return this.Img.Count != 0;
            }
        }
        
        /// <summary>
        /// Gets or sets all xs:string element(s) or text node(s) the class represents.
        ///</summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }
    
    /// <summary>
    /// OSCAL Assessment Model - Common Definitions
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("imageType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class ImageType {
        
        /// <summary>
        /// Gets or sets the alt attribute.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("alt")]
        public string Alt {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the src attribute.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("src")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Src {
            get;
            set;
        }
        
        public ImageType() {
        }
    }
}
