namespace OSCAL_1_0_0_complete_schema {
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.DescriptionAttribute("Parameter")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-catalog-common-parameter-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Catalog_Common_Parameter_ASSEMBLY : object {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLY> _constraint;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Guideline_ASSEMBLY> _guideline;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _value;
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        public Oscal_Catalog_Common_Parameter_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._constraint = new System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLY>();
            this._guideline = new System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Guideline_ASSEMBLY>();
            this._value = new System.Collections.ObjectModel.Collection<string>();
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("label")]
        public Oscal_Catalog_Common_Parameter_ASSEMBLYLabel Label {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("usage")]
        public Oscal_Catalog_Common_Parameter_ASSEMBLYUsage Usage {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("constraint")]
        public System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLY> Constraint {
            get {
                return this._constraint;
            }
            private set {
                this._constraint = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstraintSpecified {
            get {
                return (this.Constraint.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("guideline")]
        public System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Guideline_ASSEMBLY> Guideline {
            get {
                return this._guideline;
            }
            private set {
                this._guideline = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GuidelineSpecified {
            get {
                return (this.Guideline.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("value")]
        public System.Collections.ObjectModel.Collection<string> Value {
            get {
                return this._value;
            }
            private set {
                this._value = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            get {
                return (this.Value.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("select")]
        public Oscal_Catalog_Common_Parameter_Selection_ASSEMBLY Select {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Catalog_Common_Parameter_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("Parameter Identifier")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("Parameter Class")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("Depends on")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.Xml.Serialization.XmlAttributeAttribute("depends-on")]
        public string Depends_On {
            get;
            set;
        }
    }
    
    [System.ComponentModel.DescriptionAttribute("Parameter Label")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Catalog_Common_Parameter_ASSEMBLYLabel", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Catalog_Common_Parameter_ASSEMBLYLabel : MarkupLineDatatype {
        
        public Oscal_Catalog_Common_Parameter_ASSEMBLYLabel() {
        }
    }
    
    [System.ComponentModel.DescriptionAttribute("Parameter Usage Description")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Catalog_Common_Parameter_ASSEMBLYUsage", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Catalog_Common_Parameter_ASSEMBLYUsage : MarkupMultilineDatatype {
        
        public Oscal_Catalog_Common_Parameter_ASSEMBLYUsage() {
        }
    }
    
    [System.ComponentModel.DescriptionAttribute("Constraint")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-catalog-common-parameter-constraint-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLY : object {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLYTest> _test;
        
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLYDescription Description {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("test")]
        public System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLYTest> Test {
            get {
                return this._test;
            }
            private set {
                this._test = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestSpecified {
            get {
                return (this.Test.Count != 0);
            }
        }
        
        public Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLY() {
            this._test = new System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLYTest>();
        }
    }
    
    [System.ComponentModel.DescriptionAttribute("Constraint Description")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLYDescription : MarkupMultilineDatatype {
        
        public Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLYDescription() {
        }
    }
    
    [System.ComponentModel.DescriptionAttribute("Constraint Test")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLYTest", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLYTest : object {
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("expression")]
        public string Expression {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLYTestRemarks Remarks {
            get;
            set;
        }
        
        public Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLYTest() {
        }
    }
}
