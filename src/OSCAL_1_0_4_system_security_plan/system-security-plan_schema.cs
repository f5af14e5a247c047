namespace OSCAL_1_0_4_system_security_plan {
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.DescriptionAttribute("System Security Plan (SSP)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-ssp-system-security-plan-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Xml.Serialization.XmlRootAttribute("system-security-plan", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Ssp_System_Security_Plan_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> _back_Matter;
        /// <summary>
        /// System Security Plan Universally Unique Identifier
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("System Security Plan Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa" +
            "-f]{12}")]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Uuid { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("metadata")]
        public Oscal_Metadata_Metadata_ASSEMBLY Metadata { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("import-profile")]
        public Oscal_Ssp_Import_Profile_ASSEMBLY Import_Profile { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("system-characteristics")]
        public Oscal_Ssp_System_Characteristics_ASSEMBLY System_Characteristics { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("system-implementation")]
        public Oscal_Ssp_System_Implementation_ASSEMBLY System_Implementation { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("control-implementation")]
        public Oscal_Ssp_Control_Implementation_ASSEMBLY Control_Implementation { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute("back-matter")]
        [System.Xml.Serialization.XmlArrayItemAttribute("resource", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> Back_Matter
        {
            get
            {
                return _back_Matter;
            }
            private set
            {
                _back_Matter = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Back_MatterSpecified => 0 != Back_Matter.Count;

        public Oscal_Ssp_System_Security_Plan_ASSEMBLY()
        {
            _back_Matter = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource>();
        }
    }

    [System.ComponentModel.DescriptionAttribute("Document Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-metadata-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Metadata_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYRevisionsRevision> _revisions;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD> _document_Id;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYRole> _role;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYLocation> _location;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYParty> _party;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> _responsible_Party;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Action_ASSEMBLY> _action;

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Metadata_Metadata_ASSEMBLYTitle Title { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("published", DataType="dateTime")]
        public System.DateTime Published { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishedSpecified { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("last-modified", DataType="dateTime")]
        public System.DateTime Last_Modified { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("version")]
        public string Version { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("oscal-version")]
        public string Oscal_Version { get; set; }

        [System.ComponentModel.DescriptionAttribute("revisions")]
        [System.Xml.Serialization.XmlArrayAttribute("revisions")]
        [System.Xml.Serialization.XmlArrayItemAttribute("revision", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYRevisionsRevision> Revisions
        {
            get
            {
                return _revisions;
            }
            private set
            {
                _revisions = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RevisionsSpecified => 0 != Revisions.Count;

        [System.Xml.Serialization.XmlElementAttribute("document-id")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD> Document_Id
        {
            get
            {
                return _document_Id;
            }
            private set
            {
                _document_Id = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Document_IdSpecified => 0 != Document_Id.Count;

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            get
            {
                return _prop;
            }
            private set
            {
                _prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified => 0 != Prop.Count;

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
            get
            {
                return _link;
            }
            private set
            {
                _link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified => 0 != Link.Count;

        [System.Xml.Serialization.XmlElementAttribute("role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYRole> Role
        {
            get
            {
                return _role;
            }
            private set
            {
                _role = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoleSpecified => 0 != Role.Count;

        [System.Xml.Serialization.XmlElementAttribute("location")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYLocation> Location
        {
            get
            {
                return _location;
            }
            private set
            {
                _location = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocationSpecified => 0 != Location.Count;

        [System.Xml.Serialization.XmlElementAttribute("party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYParty> Party
        {
            get
            {
                return _party;
            }
            private set
            {
                _party = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartySpecified => 0 != Party.Count;

        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> Responsible_Party
        {
            get
            {
                return _responsible_Party;
            }
            private set
            {
                _responsible_Party = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_PartySpecified => 0 != Responsible_Party.Count;

        [System.Xml.Serialization.XmlElementAttribute("action")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Action_ASSEMBLY> Action
        {
            get
            {
                return _action;
            }
            private set
            {
                _action = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActionSpecified => 0 != Action.Count;

        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Metadata_Metadata_ASSEMBLYRemarks Remarks { get; set; }

        public Oscal_Metadata_Metadata_ASSEMBLY()
        {
            _revisions = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYRevisionsRevision>();
            _document_Id = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Document_Id_FIELD>();
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYRole>();
            _location = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYLocation>();
            _party = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Metadata_ASSEMBLYParty>();
            _responsible_Party = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>();
            _action = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Action_ASSEMBLY>();
        }
   }

    [System.ComponentModel.DescriptionAttribute("Document Title")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Metadata_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Metadata_Metadata_ASSEMBLYTitle : MarkupLineDatatype {
        public Oscal_Metadata_Metadata_ASSEMBLYTitle() {}
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MarkupLineDatatype", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Control_Common_Parameter_ASSEMBLYLabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Control_Common_Parameter_Selection_ASSEMBLYChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Control_Common_Part_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_Protocol_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_System_Component_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_System_User_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Link_ASSEMBLYText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Metadata_ASSEMBLYLocationTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Metadata_ASSEMBLYRevisionsRevisionTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Metadata_ASSEMBLYRoleTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Metadata_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ssp_Diagram_ASSEMBLYCaption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle))]
    public class MarkupLineDatatype : InlineMarkupType {
        public MarkupLineDatatype() {}
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CodeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarkupLineDatatype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Control_Common_Parameter_ASSEMBLYLabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Control_Common_Parameter_Selection_ASSEMBLYChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Control_Common_Part_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_Protocol_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_System_Component_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Implementation_Common_System_User_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Link_ASSEMBLYText))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Metadata_ASSEMBLYLocationTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Metadata_ASSEMBLYRevisionsRevisionTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Metadata_ASSEMBLYRoleTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Metadata_Metadata_ASSEMBLYTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ssp_Diagram_ASSEMBLYCaption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreformattedType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableCellType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("inlineMarkupType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class InlineMarkupType : IInlineMarkupGroup, IPhraseMarkupGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<AnchorType> _a;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<InsertType> _insert;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<object> _br;
        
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

        [System.Xml.Serialization.XmlElementAttribute("a")]
        public System.Collections.ObjectModel.Collection<AnchorType> A
        {
            get
            {
                return _a;
            }
            private set
            {
                _a = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASpecified => 0 != A.Count;

        [System.Xml.Serialization.XmlElementAttribute("insert")]
        public System.Collections.ObjectModel.Collection<InsertType> Insert
        {
            get
            {
                return _insert;
            }
            private set
            {
                _insert = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertSpecified => 0 != Insert.Count;

        [System.Xml.Serialization.XmlElementAttribute("br")]
        public System.Collections.ObjectModel.Collection<object> Br
        {
            get
            {
                return _br;
            }
            private set
            {
                _br = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrSpecified => 0 != Br.Count;

        [System.Xml.Serialization.XmlElementAttribute("code")]
        public System.Collections.ObjectModel.Collection<CodeType> Code
        {
            get
            {
                return _code;
            }
            private set
            {
                _code = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodeSpecified => 0 != Code.Count;

        [System.Xml.Serialization.XmlElementAttribute("em")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Em
        {
            get
            {
                return _em;
            }
            private set
            {
                _em = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmSpecified => 0 != Em.Count;

        [System.Xml.Serialization.XmlElementAttribute("i")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> I
        {
            get
            {
                return _i;
            }
            private set
            {
                _i = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ISpecified => 0 != I.Count;

        [System.Xml.Serialization.XmlElementAttribute("b")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> B
        {
            get
            {
                return _b;
            }
            private set
            {
                _b = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSpecified => 0 != B.Count;

        [System.Xml.Serialization.XmlElementAttribute("strong")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Strong
        {
            get
            {
                return _strong;
            }
            private set
            {
                _strong = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrongSpecified => 0 != Strong.Count;

        [System.Xml.Serialization.XmlElementAttribute("sub")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sub
        {
            get
            {
                return _sub;
            }
            private set
            {
                _sub = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubSpecified => 0 != Sub.Count;

        [System.Xml.Serialization.XmlElementAttribute("sup")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Sup
        {
            get
            {
                return _sup;
            }
            private set
            {
                _sup = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupSpecified => 0 != Sup.Count;

        [System.Xml.Serialization.XmlElementAttribute("q")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> Q
        {
            get
            {
                return _q;
            }
            private set
            {
                _q = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QSpecified => 0 != Q.Count;

        [System.Xml.Serialization.XmlElementAttribute("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img
        {
            get
            {
                return _img;
            }
            private set
            {
                _img = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified => 0 != Img.Count;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }

        public InlineMarkupType()
        {
            _a = new System.Collections.ObjectModel.Collection<AnchorType>();
            _insert = new System.Collections.ObjectModel.Collection<InsertType>();
            _br = new System.Collections.ObjectModel.Collection<object>();
            _code = new System.Collections.ObjectModel.Collection<CodeType>();
            _em = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _i = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _b = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _strong = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _sub = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _sup = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _q = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            _img = new System.Collections.ObjectModel.Collection<ImageType>();
        }
   }
}
