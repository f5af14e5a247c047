using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;

namespace OSCAL_1_0_0_complete_schema
{
    ///<summary>
    ///<para xml:space="preserve">Catalog</para>
    ///</summary>
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [XmlType("oscal-catalog-catalog-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [XmlRoot("catalog", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Catalog")]
    public partial class Oscal_Catalog_Catalog_ASSEMBLY
    {
        [XmlIgnore()]
        public Collection<Oscal_Catalog_Common_Parameter_ASSEMBLY> _param;

        /// <remarks/>
        [XmlIgnore()]
        private Collection<Oscal_Catalog_Control_ASSEMBLY> _control;

        /// <remarks/>
        [XmlIgnore()]
        private Collection<Oscal_Catalog_Group_ASSEMBLY> _group;

        /// <remarks/>
        [XmlIgnore()]
        private Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> _back_Matter;

        /// <remarks/>
        [Required()]
        [XmlElement("metadata")]
        public Oscal_Metadata_Metadata_ASSEMBLY Metadata { get; set; }

        /// <remarks/>
        [XmlElement("param")]
        public Collection<Oscal_Catalog_Common_Parameter_ASSEMBLY> Param
        {
            get { return _param; }
            private set { _param = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool ParamSpecified { get { return Param.Count is not 0; } }
        public Oscal_Catalog_Catalog_ASSEMBLY()
        {
            _param = [];
            _control = [];
            _group = [];
            _back_Matter = [];
        }

        /// <remarks/>
        [XmlElement("control")]
        public Collection<Oscal_Catalog_Control_ASSEMBLY> Control
        {
            get { return _control; }
            set { _control = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool ControlSpecified { get { return Control.Count is not 0; } }

        /// <remarks/>
        [XmlElement("group")]
        public Collection<Oscal_Catalog_Group_ASSEMBLY> Group
        {
            get { return _group; }
            set { _group = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool GroupSpecified { get { return Group.Count is not 0; } }

        /// <remarks/>
        [XmlArray("back-matter")]
        [XmlArrayItem("resource", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
        public Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> Back_Matter
        {
            get { return _back_Matter; }
            private set { _back_Matter = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool Back_MatterSpecified { get { return Back_Matter.Count is not 0; } }

        /// <summary>
        /// <para xml:space="preserve">Catalog Universally Unique Identifier</para>
        ///</summary>
        [Required()]
        [XmlAttribute("uuid")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Description("Catalog Universally Unique Identifier")]
        public string Uuid { get; set; }
    }

    /// <summary>
    ///<para xml:space="preserve">Document Title</para>
    ///</summary>
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [XmlType("Oscal_Metadata_Metadata_ASSEMBLYTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Document Title")]
    public partial class Oscal_Metadata_Metadata_ASSEMBLYTitle : MarkupLineDatatype
    {

    }

    ///<summary>
    ///<para xml:space="preserve">Formatted (X)HTML content that can be included in surrounding text-flow content. XHTML markup (with the xhtml prefix) can also be used at this time.</para>
    ///</summary>
    [Serializable()]
    [XmlInclude(typeof(Oscal_Ar_Finding_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryTitle))]
    [XmlInclude(typeof(Oscal_Ar_Result_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Activity_ASSEMBLYStepTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Activity_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Assessment_Part_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Finding_Target_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Observation_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Response_ASSEMBLYRequired_AssetTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Response_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntryTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Risk_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Subject_Reference_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Assessment_Common_Task_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Catalog_Common_Parameter_ASSEMBLYLabel))]
    [XmlInclude(typeof(Oscal_Catalog_Common_Parameter_Selection_ASSEMBLYChoice))]
    [XmlInclude(typeof(Oscal_Catalog_Common_Part_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Catalog_Control_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Catalog_Group_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Component_Definition_Defined_Component_ASSEMBLYPurpose))]
    [XmlInclude(typeof(Oscal_Component_Definition_Defined_Component_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Implementation_Common_Protocol_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose))]
    [XmlInclude(typeof(Oscal_Implementation_Common_System_Component_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Implementation_Common_System_User_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Metadata_Back_Matter_ASSEMBLYResourceCitationText))]
    [XmlInclude(typeof(Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle))]
    [XmlInclude(typeof(Oscal_Metadata_Link_ASSEMBLYText))]
    [XmlInclude(typeof(Oscal_Metadata_Location_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Metadata_Metadata_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Metadata_Revision_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Metadata_Role_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Poam_Poam_Item_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Profile_Add_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Profile_Group_ASSEMBLYTitle))]
    [XmlInclude(typeof(Oscal_Profile_Modify_ASSEMBLYSet_ParameterLabel))]
    [XmlInclude(typeof(Oscal_Ssp_Diagram_ASSEMBLYCaption))]
    [XmlInclude(typeof(Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationTitle))]
    [XmlInclude(typeof(Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle))]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [XmlType("MarkupLineDatatype", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    public partial class MarkupLineDatatype : InlineMarkupType
    {

    }
}
