namespace OSCAL_1_0_0_complete_schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, 
        Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Local Definitions")]
    public partial class Oscal_Ar_Assessment_Results_ASSEMBLYLocal_Definitions
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Local_Objective_ASSEMBLY> _objectives_And_Methods;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Activity_ASSEMBLY> _activity;

        [System.Xml.Serialization.XmlElementAttribute("objectives-and-methods")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Local_Objective_ASSEMBLY> Objectives_And_Methods
        {
            get { return _objectives_And_Methods; }
            private set { _objectives_And_Methods = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Objectives_And_MethodsSpecified
        {
            get { return Objectives_And_Methods.Count != 0; }
        }

        public Oscal_Ar_Assessment_Results_ASSEMBLYLocal_Definitions()
        {
            this._objectives_And_Methods = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Local_Objective_ASSEMBLY>();
            this._activity = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Activity_ASSEMBLY>();
        }

        [System.Xml.Serialization.XmlElementAttribute("activity")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Activity_ASSEMBLY> Activity
        {
            get { return _activity; }
            private set { _activity = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActivitySpecified
        {
            get { return Activity.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Ar_Assessment_Results_ASSEMBLYLocal_DefinitionsRemarks Remarks
        {
            get;
            set;
        }
    }
}
