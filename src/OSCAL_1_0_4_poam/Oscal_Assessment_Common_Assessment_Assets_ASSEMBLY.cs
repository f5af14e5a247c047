namespace OSCAL_1_0_4_poam
{
    using System.Xml.Serialization;
    using System;
    using System.Text.Json.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;


    /// <summary>
    /// Maps an assessment to tools and platforms. Assessment assets specify the tools, platform, technology, or resource that is used to host the assessment.
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("Assessment Assets")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-assessment-assets-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Oscal_Assessment_Common_Assessment_Assets_ASSEMBLY
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> _component;
        [System.Xml.Serialization.XmlElementAttribute("component")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> Component
        {
            get
            {
                return this._component;
            }
            private set
            {
                this._component = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComponentSpecified
        {
            get
            {
                return this.Component.Count != 0;
            }
        }

        public Oscal_Assessment_Common_Assessment_Assets_ASSEMBLY()
        {
            this._component = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY>();
            this._assessment_Platform = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_Platform>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_Platform> _assessment_Platform;
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("assessment-platform")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_Platform> Assessment_Platform
        {
            get
            {
                return this._assessment_Platform;
            }
            private set
            {
                this._assessment_Platform = value;
            }
        }
    }
}
