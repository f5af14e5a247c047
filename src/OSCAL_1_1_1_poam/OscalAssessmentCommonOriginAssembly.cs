namespace OSCAL_1_1_1_poam {
    
    
    /// <summary>
    ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Origin</b> : Identifies the source of the finding, such as a tool, interviewed person, or activity.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-origin-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Origin</b> : Identifies the source " +
        "of the finding, such as a tool, interviewed person, or activity.")]
    public class OscalAssessmentCommonOriginAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonOriginActorAssembly> _actor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonRelatedTaskAssembly> _relatedTask;
        
        [System.Xml.Serialization.XmlElementAttribute("actor")]
        [System.ComponentModel.DataAnnotations.Required()]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonOriginActorAssembly> Actor {
            get {
                return this._actor;
            }
            private set {
                this._actor = value;
            }
        }
        
        public OscalAssessmentCommonOriginAssembly() {
            this._actor = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonOriginActorAssembly>();
            this._relatedTask = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonRelatedTaskAssembly>();
        }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Related Task</b> : Identifies an individual task for which the containing object is a consequence of.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("related-task")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonRelatedTaskAssembly> RelatedTask {
            get {
                return this._relatedTask;
            }
            private set {
                this._relatedTask = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelatedTaskSpecified {
            get {
                return (this.RelatedTask.Count != 0);
            }
        }
    }
}
