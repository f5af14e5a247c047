namespace OSCAL_1_0_4_system_security_plan
{
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-ssp-system-characteristics-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("System Characteristics")]
    public partial class Oscal_Ssp_System_Characteristics_ASSEMBLY
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Id_FIELD> _system_Id;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> _responsible_Party;

        [System.Xml.Serialization.XmlElementAttribute("system-id")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Id_FIELD> System_Id
        {
            get
            {
                return this._system_Id;
            }
            private set
            {
                this._system_Id = value;
            }
        }

        public Oscal_Ssp_System_Characteristics_ASSEMBLY()
        {
            this._system_Id = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Id_FIELD>();
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Party = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("system-name")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string System_Name { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("system-name-short")]
        public string System_Name_Short { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Ssp_System_Characteristics_ASSEMBLYDescription Description { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return (this.Prop.Count != 0);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return (this.Link.Count != 0);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-authorized", DataType="date")]
        public System.DateTime Date_Authorized { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Date_AuthorizedSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("security-sensitivity-level")]
        public string Security_Sensitivity_Level { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("system-information")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Ssp_System_Information_ASSEMBLY System_Information { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("security-impact-level")]
        public Oscal_Ssp_Security_Impact_Level_ASSEMBLY Security_Impact_Level { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("status")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Ssp_Status_ASSEMBLY Status { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("authorization-boundary")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Ssp_Authorization_Boundary_ASSEMBLY Authorization_Boundary { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("network-architecture")]
        public Oscal_Ssp_Network_Architecture_ASSEMBLY Network_Architecture { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("data-flow")]
        public Oscal_Ssp_Data_Flow_ASSEMBLY Data_Flow { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> Responsible_Party
        {
            get
            {
                return this._responsible_Party;
            }
            private set
            {
                this._responsible_Party = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_PartySpecified
        {
            get
            {
                return (this.Responsible_Party.Count != 0);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Ssp_System_Characteristics_ASSEMBLYRemarks Remarks { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-system-id-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("System Identification")]
    public partial class Oscal_Implementation_Common_System_Id_FIELD
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        public string Value { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("identifier-type")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [System.ComponentModel.DescriptionAttribute("Identification System Type")]
        public string Identifier_Type { get; set; }
    }
    
    /// <summary>
    /// A human-readable description of this system.
    /// </summary>
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_System_Characteristics_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("System Description")]
    public partial class Oscal_Ssp_System_Characteristics_ASSEMBLYDescription : MarkupMultilineDatatype
    {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-ssp-system-information-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("System Information")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLY
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_Type> _information_Type;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return (this.Prop.Count != 0);
            }
        }

        public Oscal_Ssp_System_Information_ASSEMBLY()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._information_Type = new System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_Type>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return (this.Link.Count != 0);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("information-type")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_Type> Information_Type
        {
            get
            {
                return this._information_Type;
            }
            private set
            {
                this._information_Type = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_System_Information_ASSEMBLYInformation_Type", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("Information Type")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_Type
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization> _categorization;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle Title { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeDescription Description { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("categorization")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization> Categorization
        {
            get
            {
                return this._categorization;
            }
            private set
            {
                this._categorization = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorizationSpecified
        {
            get
            {
                return (this.Categorization.Count != 0);
            }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_Type()
        {
            this._categorization = new System.Collections.ObjectModel.Collection<Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization>();
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return (this.Prop.Count != 0);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return (this.Link.Count != 0);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("confidentiality-impact")]
        public Oscal_Ssp_Impact_ASSEMBLY Confidentiality_Impact { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("integrity-impact")]
        public Oscal_Ssp_Impact_ASSEMBLY Integrity_Impact { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("availability-impact")]
        public Oscal_Ssp_Impact_ASSEMBLY Availability_Impact { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A" +
            "-Fa-f]{12}")]
        [System.ComponentModel.DescriptionAttribute("Information Type Universally Unique Identifier")]
        public string Uuid { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("title field")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle : MarkupLineDatatype
    {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Information Type Description")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeDescription : MarkupMultilineDatatype
    {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("Information Type Categorization")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _information_Type_Id;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("information-type-id")]
        public System.Collections.ObjectModel.Collection<string> Information_Type_Id
        {
            get
            {
                return this._information_Type_Id;
            }
            private set
            {
                this._information_Type_Id = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Information_Type_IdSpecified
        {
            get
            {
                return (this.Information_Type_Id.Count != 0);
            }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization()
        {
            this._information_Type_Id = new System.Collections.ObjectModel.Collection<string>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("system")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [System.ComponentModel.DescriptionAttribute("Information Type Identification System")]
        public string System { get; set; }
    }
}
