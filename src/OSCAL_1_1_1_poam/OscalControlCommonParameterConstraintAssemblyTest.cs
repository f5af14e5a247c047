namespace OSCAL_1_1_1_poam {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Constraint Test
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("OscalControlCommonParameterConstraintAssemblyTest", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Constraint Test</b> : "+
        "A test expression which is expected to be evaluated by a tool.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OscalControlCommonParameterConstraintAssemblyTest {
        
        /// <summary>
        /// Constraint Expression
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("expression")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        public string Expression { get; set; }
        
        /// <summary>
        /// Constraint Remarks
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : "+
            "Additional commentary about the containing object.")]
        public OscalControlCommonParameterConstraintAssemblyTestRemarks Remarks { get; set; }
    }
}
