namespace OSCAL_1_1_1_poam {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Control common Parameter Constraint Assembly
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("oscal-control-common-parameter-constraint-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Constraint</b> : "+
        "A formal or informal expression of a constraint or test.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OscalControlCommonParameterConstraintAssembly {
        
        /// <summary>
        /// Constraint Description
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalControlCommonParameterConstraintAssemblyDescription Description { get; set; }
        
        /// <summary>
        /// Collection of test elements
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalControlCommonParameterConstraintAssemblyTest> _test;
        
        /// <summary>
        /// Collection of test elements
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("test")]
        public System.Collections.ObjectModel.Collection<OscalControlCommonParameterConstraintAssemblyTest> Test {
            get {
                return this._test;
            }
            private set {
                this._test = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Test property is specified
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestSpecified {
            get {
                return this.Test.Count != 0;
            }
        }
        
        public OscalControlCommonParameterConstraintAssembly() {
            this._test = new System.Collections.ObjectModel.Collection<OscalControlCommonParameterConstraintAssemblyTest>();
        }
    }
}
