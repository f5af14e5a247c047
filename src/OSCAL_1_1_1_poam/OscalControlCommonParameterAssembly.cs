namespace OSCAL_1_1_1_poam {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Control common Parameter Assembly
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("oscal-control-common-parameter-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Parameter</b> : "+
        "Parameters provide a mechanism for the dynamic assignment of value" +
        "(s) in a control.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OscalControlCommonParameterAssembly {
        
        /// <summary>
        /// Collection of property elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        /// <summary>
        /// Collection of property elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Prop property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }
        
        public OscalControlCommonParameterAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._constraint = new System.Collections.ObjectModel.Collection<OscalControlCommonParameterConstraintAssembly>();
            this._guideline = new System.Collections.ObjectModel.Collection<OscalControlCommonParameterGuidelineAssembly>();
            this._value = new System.Collections.ObjectModel.Collection<string>();
        }
        
        /// <summary>
        /// Collection of link elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        /// <summary>
        /// Collection of link elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Link property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }
        
        /// <summary>
        /// Parameter Label
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("label")]
        public OscalControlCommonParameterAssemblyLabel Label { get; set; }
        
        /// <summary>
        /// Parameter Usage Description
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("usage")]
        public OscalControlCommonParameterAssemblyUsage Usage { get; set; }
        
        /// <summary>
        /// Collection of constraint elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalControlCommonParameterConstraintAssembly> _constraint;
        
        /// <summary>
        /// Collection of constraint elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("constraint")]
        public System.Collections.ObjectModel.Collection<OscalControlCommonParameterConstraintAssembly> Constraint {
            get {
                return this._constraint;
            }
            private set {
                this._constraint = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Constraint property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstraintSpecified {
            get {
                return this.Constraint.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of guideline elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalControlCommonParameterGuidelineAssembly> _guideline;
        
        /// <summary>
        /// Collection of guideline elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("guideline")]
        public System.Collections.ObjectModel.Collection<OscalControlCommonParameterGuidelineAssembly> Guideline {
            get {
                return this._guideline;
            }
            private set {
                this._guideline = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Guideline property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GuidelineSpecified {
            get {
                return this.Guideline.Count != 0;
            }
        }
        
        /// <summary>
        /// Collection of value elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _value;
        
        /// <summary>
        /// Collection of value elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("value")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        public System.Collections.ObjectModel.Collection<string> Value {
            get {
                return this._value;
            }
            private set {
                this._value = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Value property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            get {
                return this.Value.Count != 0;
            }
        }
        
        /// <summary>
        /// Parameter Selection
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("select")]
        public OscalControlCommonParameterSelectionAssembly Select { get; set; }
        
        /// <summary>
        /// Parameter Remarks
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : "+
            "Additional commentary about the containing object.")]
        public OscalControlCommonParameterAssemblyRemarks Remarks { get; set; }
        
        /// <summary>
        /// Parameter Identifier
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Parameter Identifier</b> : "+
            "A unique identifier for the parameter.")]
        public string Id { get; set; }
        
        /// <summary>
        /// Parameter Class
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Parameter Class</b> : "+
            "A textual label that provides a characterization of the type, pur" +
            "pose, use or scope of the parameter.")]
        public string Class { get; set; }
        
        /// <summary>
        /// Depends On
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("depends-on")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Depends on</b> : "+
            "(deprecated) Another parameter invoking this one. This construct " +
            "has been deprecated and should not be used.")]
        public string DependsOn { get; set; }
    }
}
