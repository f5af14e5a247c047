namespace OSCAL_1_0_0_complete_schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-catalog-control-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Control")]
    public class Oscal_Catalog_Control_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_ASSEMBLY> _param;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Part_ASSEMBLY> _part;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Catalog_Control_ASSEMBLY> _control;

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Catalog_Control_ASSEMBLYTitle Title { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("param")]
        public System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_ASSEMBLY> Param {
            get {
                return this._param;
            }
            private set {
                this._param = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParamSpecified {
            get {
                return (this.Param.Count != 0);
            }
        }
        
        public Oscal_Catalog_Control_ASSEMBLY() {
            this._param = new System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_ASSEMBLY>();
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._part = new System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Part_ASSEMBLY>();
            this._control = new System.Collections.ObjectModel.Collection<Oscal_Catalog_Control_ASSEMBLY>();
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("part")]
        public System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Part_ASSEMBLY> Part {
            get {
                return this._part;
            }
            private set {
                this._part = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartSpecified {
            get {
                return (this.Part.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("control")]
        public System.Collections.ObjectModel.Collection<Oscal_Catalog_Control_ASSEMBLY> Control {
            get {
                return this._control;
            }
            private set {
                this._control = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlSpecified {
            get {
                return (this.Control.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute("Control Identifier")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("Control Class")]
        public string Class { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Catalog_Control_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Control Title")]
    public class Oscal_Catalog_Control_ASSEMBLYTitle : MarkupLineDatatype {
    }
}
