#pragma warning disable 1591

namespace OSCAL_1_0_4_poam
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// A reusable representation of a user including their function and associated privileges.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-system-user-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("System User")]
    public class Oscal_Implementation_Common_System_User_ASSEMBLY
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _role_Id;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY> _authorized_Privilege;

        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Implementation_Common_System_User_ASSEMBLYTitle Title { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("short-name")]
        public string Short_Name { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Implementation_Common_System_User_ASSEMBLYDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop 
        { 
            get => _prop; 
            private set => _prop = value; 
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified { get => Prop.Count != 0; }
        
        public Oscal_Implementation_Common_System_User_ASSEMBLY() {
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _role_Id = new System.Collections.ObjectModel.Collection<string>();
            _authorized_Privilege = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link 
        { 
            get => _link; 
            private set => _link = value; 
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified { get => Link.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("role-id")]
        public System.Collections.ObjectModel.Collection<string> Role_Id 
        { 
            get => _role_Id; 
            private set => _role_Id = value; 
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Role_IdSpecified { get => Role_Id.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("authorized-privilege")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY> Authorized_Privilege 
        { 
            get => _authorized_Privilege; 
            private set => _authorized_Privilege = value; 
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Authorized_PrivilegeSpecified { get => Authorized_Privilege.Count != 0; }

        [System.ComponentModel.Description("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Implementation_Common_System_User_ASSEMBLYRemarks Remarks { get; set; }
        
        /// <summary>
        /// A unique identifier for the user component.
        /// </summary>
        [System.ComponentModel.Description("User Universally Unique Identifier")]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Uuid { get; set; }
    }
    
    /// <summary>
    /// A name given to the user, which may be used by a tool for display and navigation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_System_User_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("User Title")]
    public class Oscal_Implementation_Common_System_User_ASSEMBLYTitle : MarkupLineType {
    }
    
    /// <summary>
    /// A summary of the user's purpose within the system security plan, and how it participates in appropriate workflows.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_System_User_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("User Description")]
    public class Oscal_Implementation_Common_System_User_ASSEMBLYDescription : MarkupMultilineType {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-authorized-privilege-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Privilege")]
    public class Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _function_Performed;
        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle Title { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("function-performed")]
        [System.ComponentModel.DataAnnotations.Required()]
        public System.Collections.ObjectModel.Collection<string> Function_Performed 
        { 
            get => _function_Performed; 
            private set => _function_Performed = value; 
        }
        
        public Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY() {
            _function_Performed = new System.Collections.ObjectModel.Collection<string>();
        }
    }
    
    /// <summary>
    /// A name given to the privilege for which the user is authorized, which may be used by a tool for display and navigation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Privilege Title")]
    public class Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle : MarkupLineType {
    }
    
    /// <summary>
    /// A summary of the privilege's purpose within the system security plan, and how it participates in appropriate workflows.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Privilege Description")]
    public class Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYDescription : MarkupMultilineType {
    }
    
    /// <summary>
    /// Additional commentary about the containing object.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_System_User_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Oscal_Implementation_Common_System_User_ASSEMBLYRemarks : IBlockElementGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 { 
            get => _h1; private set => _h1 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified { get => H1.Count != 0; }
        
        public Oscal_Implementation_Common_System_User_ASSEMBLYRemarks() {
            _h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _p = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _ul = new System.Collections.ObjectModel.Collection<ListType>();
            _ol = new System.Collections.ObjectModel.Collection<ListType>();
            _pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            _table = new System.Collections.ObjectModel.Collection<TableType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 { get => _h2; private set => _h2 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified { get => H2.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 { get => _h3; private set => _h3 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified { get => H3.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 { get => _h4; private set => _h4 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified { get => H4.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 { get => _h5; private set => _h5 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified { get => H5.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 { get => _h6; private set => _h6 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified { get => H6.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P { get => _p; private set => _p = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified { get => P.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul { get => _ul; private set => _ul = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified { get => Ul.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol { get => _ol; private set => _ol = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified { get => Ol.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre { get => _pre; private set => _pre = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified { get => Pre.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table { get => _table; private set => _table = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified { get => Table.Count != 0; }
    }
}

#pragma warning restore 1591
