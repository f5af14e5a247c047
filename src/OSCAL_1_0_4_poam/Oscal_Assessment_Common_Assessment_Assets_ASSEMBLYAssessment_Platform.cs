namespace OSCAL_1_0_4_poam
{
    using System.Xml.Serialization;
    using System;
    using System.Text.Json.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;


    /// <summary>
    /// Identifies the platform, tools, or resources used to perform an assessment.
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("Assessment Platform")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_Platform", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_Platform
    {
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformTitle Title
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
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
                return this.Prop.Count != 0;
            }
        }

        public Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_Platform()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._uses_Component = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformUses_Component>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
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
                return this.Link.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformUses_Component> _uses_Component;
        [System.Xml.Serialization.XmlElementAttribute("uses-component")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformUses_Component> Uses_Component
        {
            get
            {
                return this._uses_Component;
            }
            private set
            {
                this._uses_Component = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Uses_ComponentSpecified
        {
            get
            {
                return this.Uses_Component.Count != 0;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformRemarks Remarks
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute("Assessment Platform Universally Unique Identifier")]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid
        {
            get;
            set;
        }
    }
}
