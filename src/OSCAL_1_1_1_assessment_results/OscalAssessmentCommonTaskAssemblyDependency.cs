namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Dependency</b> :
    /// Used to indicate that a task is dependent on another task.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Dependency</b> : Used to indicate that a task is dependent on another task.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonTaskAssemblyDependency", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class OscalAssessmentCommonTaskAssemblyDependency {
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonTaskAssemblyDependencyRemarks Remarks {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Universally
        /// Unique Identifier Reference</b> : A machine-oriented identifier reference to a
        /// unique task.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to a unique task.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A" +
            "-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("task-uuid")]
        public string TaskUuid {
            get;
            set;
        }
    }
}
