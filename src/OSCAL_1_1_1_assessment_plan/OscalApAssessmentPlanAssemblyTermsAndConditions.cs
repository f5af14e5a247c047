namespace OSCAL_1_1_1_assessment_plan {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalApAssessmentPlanAssemblyTermsAndConditions", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Plan Terms and Conditions</" +
        "b> : Used to define various terms and conditions under which an assessment, descr" +
        "ibed by the plan, can be performed. Each child part defines a different type of" +
        " term or condition.")]
    public class OscalApAssessmentPlanAssemblyTermsAndConditions {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly> _part;
        
        public OscalApAssessmentPlanAssemblyTermsAndConditions() {
            this._part = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("part")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly> Part {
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
                return this.Part.Count != 0;
            }
        }
    }
}
