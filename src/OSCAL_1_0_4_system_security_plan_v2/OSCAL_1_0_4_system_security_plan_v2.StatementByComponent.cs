namespace OSCAL_1_0_4_system_security_plan_v2 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-ssp-statement-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Specific Control Statement")]
    public class Oscal_Ssp_Statement_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLY> _by_Component;

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get { return _prop; }
            private set {
                _prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified { get { return Prop.Count > 0; } }
        
        public Oscal_Ssp_Statement_ASSEMBLY() {
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _responsible_Role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
            _by_Component = new System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLY>();
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get { return _link; }
            private set {
                _link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified { get { return Link.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get { return _responsible_Role; }
            private set {
                _responsible_Role = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_RoleSpecified { get { return Responsible_Role.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("by-component")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLY> By_Component {
            get { return _by_Component; }
            private set {
                _by_Component = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool By_ComponentSpecified { get { return By_Component.Count > 0; } }

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Ssp_Statement_ASSEMBLYRemarks Remarks { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("statement-id")]
        [System.ComponentModel.DescriptionAttribute("Control Statement Reference")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Statement_Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute("Control Statement Reference Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Uuid { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-ssp-by-component-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Component Control Implementation")]
    public class Oscal_Ssp_By_Component_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> _set_Parameter;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYInherited> _inherited;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYSatisfied> _satisfied;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;
        
        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Ssp_By_Component_ASSEMBLYDescription Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get { return _prop; }
            private set {
                _prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified { get { return Prop.Count > 0; } }
        
        public Oscal_Ssp_By_Component_ASSEMBLY() {
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _set_Parameter = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY>();
            _inherited = new System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYInherited>();
            _satisfied = new System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYSatisfied>();
            _responsible_Role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get { return _link; }
            private set {
                _link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified { get { return Link.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("set-parameter")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> Set_Parameter {
            get { return _set_Parameter; }
            private set {
                _set_Parameter = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Set_ParameterSpecified { get { return Set_Parameter.Count > 0; } }

        [System.Xml.Serialization.XmlElementAttribute("implementation-status")]
        public Oscal_Implementation_Common_Implementation_Status_ASSEMBLY Implementation_Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("export")]
        public Oscal_Ssp_By_Component_ASSEMBLYExport Export { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("inherited")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYInherited> Inherited {
            get { return _inherited; }
            private set {
                _inherited = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InheritedSpecified { get { return Inherited.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("satisfied")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYSatisfied> Satisfied {
            get { return _satisfied; }
            private set {
                _satisfied = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SatisfiedSpecified { get { return Satisfied.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get { return _responsible_Role; }
            private set {
                _responsible_Role = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_RoleSpecified { get { return Responsible_Role.Count > 0; } }

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Ssp_By_Component_ASSEMBLYRemarks Remarks { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("component-uuid")]
        [System.ComponentModel.DescriptionAttribute("Component Universally Unique Identifier Reference")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Component_Uuid { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute("By-Component Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Uuid { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Control Implementation Description")]
    public class Oscal_Ssp_By_Component_ASSEMBLYDescription : MarkupMultilineType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-implementation-status-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Implementation Status")]
    public class Oscal_Implementation_Common_Implementation_Status_ASSEMBLY {
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Implementation_Common_Implementation_Status_ASSEMBLYRemarks Remarks { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.DescriptionAttribute("Implementation State")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string State { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Implementation_Status_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Implementation_Common_Implementation_Status_ASSEMBLYRemarks : IBlockElementGroup {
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
            get { return _h1; }
            private set {
                _h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified { get { return H1.Count > 0; } }
        
        public Oscal_Implementation_Common_Implementation_Status_ASSEMBLYRemarks() {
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
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
            get { return _h2; }
            private set {
                _h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified { get { return H2.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
            get { return _h3; }
            private set {
                _h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified { get { return H3.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
            get { return _h4; }
            private set {
                _h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified { get { return H4.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
            get { return _h5; }
            private set {
                _h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified { get { return H5.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
            get { return _h6; }
            private set {
                _h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified { get { return H6.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
            get { return _p; }
            private set {
                _p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified { get { return P.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get { return _ul; }
            private set {
                _ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified { get { return Ul.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
            get { return _ol; }
            private set {
                _ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified { get { return Ol.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get { return _pre; }
            private set {
                _pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified { get { return Pre.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get { return _table; }
            private set {
                _table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified { get { return Table.Count > 0; } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYExport", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("Export")]
    public class Oscal_Ssp_By_Component_ASSEMBLYExport {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYExportProvided> _provided;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYExportResponsibility> _responsibility;

        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Ssp_By_Component_ASSEMBLYExportDescription Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get { return _prop; }
            private set {
                _prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified { get { return Prop.Count > 0; } }
        
        public Oscal_Ssp_By_Component_ASSEMBLYExport() {
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _provided = new System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYExportProvided>();
            _responsibility = new System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYExportResponsibility>();
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get { return _link; }
            private set {
                _link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified { get { return Link.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("provided")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYExportProvided> Provided {
            get { return _provided; }
            private set {
                _provided = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProvidedSpecified { get { return Provided.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("responsibility")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLYExportResponsibility> Responsibility {
            get { return _responsibility; }
            private set {
                _responsibility = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsibilitySpecified { get { return Responsibility.Count > 0; } }

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Ssp_By_Component_ASSEMBLYExportRemarks Remarks { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYExportDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Control Implementation Export Description")]
    public class Oscal_Ssp_By_Component_ASSEMBLYExportDescription : MarkupMultilineType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYExportProvided", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("Provided Control Implementation")]
    public class Oscal_Ssp_By_Component_ASSEMBLYExportProvided {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;

        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.Required()]
        public Oscal_Ssp_By_Component_ASSEMBLYExportProvidedDescription Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get { return _prop; }
            private set {
                _prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified { get { return Prop.Count > 0; } }
        
        public Oscal_Ssp_By_Component_ASSEMBLYExportProvided() {
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _responsible_Role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get { return _link; }
            private set {
                _link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified { get { return Link.Count > 0; } }
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get { return _responsible_Role; }
            private set {
                _responsible_Role = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_RoleSpecified { get { return Responsible_Role.Count > 0; } }

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Ssp_By_Component_ASSEMBLYExportProvidedRemarks Remarks { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute("Provided Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Uuid { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Ssp_By_Component_ASSEMBLYExportProvidedDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Provided Control Implementation Description")]
    public class Oscal_Ssp_By_Component_ASSEMBLYExportProvidedDescription : MarkupMultilineType {
    }
}
