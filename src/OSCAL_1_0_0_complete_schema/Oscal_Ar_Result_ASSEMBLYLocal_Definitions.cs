namespace OSCAL_1_0_0_complete_schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, 
        Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Local Definitions")]
    public partial class Oscal_Ar_Result_ASSEMBLYLocal_Definitions
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> _component;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> _inventory_Item;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_User_ASSEMBLY> _user;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY> _assessment_Task;

        [System.Xml.Serialization.XmlElementAttribute("component")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> Component
        {
            get { return _component; }
            private set { _component = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComponentSpecified
        {
            get { return Component.Count != 0; }
        }

        public Oscal_Ar_Result_ASSEMBLYLocal_Definitions()
        {
            this._component = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY>();
            this._inventory_Item = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY>();
            this._user = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_User_ASSEMBLY>();
            this._assessment_Task = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY>();
        }

        [System.Xml.Serialization.XmlElementAttribute("inventory-item")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> Inventory_Item
        {
            get { return _inventory_Item; }
            private set { _inventory_Item = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Inventory_ItemSpecified
        {
            get { return Inventory_Item.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("user")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_System_User_ASSEMBLY> User
        {
            get { return _user; }
            private set { _user = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserSpecified
        {
            get { return User.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("assessment-assets")]
        public Oscal_Assessment_Common_Assessment_Assets_ASSEMBLY Assessment_Assets { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("assessment-task")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY> Assessment_Task
        {
            get { return _assessment_Task; }
            private set { _assessment_Task = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Assessment_TaskSpecified
        {
            get { return Assessment_Task.Count != 0; }
        }
    }
}
