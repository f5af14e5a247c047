namespace OSCAL_1_0_4_poam {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-origin-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Origin")]
    public class Oscal_Assessment_Common_Origin_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_Actor_ASSEMBLY> _actor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY> _related_Task;
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("actor")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_Actor_ASSEMBLY> Actor {
            get {
                return this._actor;
            }
            private set {
                this._actor = value;
            }
        }
        
        public Oscal_Assessment_Common_Origin_ASSEMBLY() {
            _actor = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_Actor_ASSEMBLY>();
            _related_Task = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("related-task")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY> Related_Task {
            get {
                return this._related_Task;
            }
            private set {
                this._related_Task = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Related_TaskSpecified {
            get {
                return (this.Related_Task.Count != 0);
            }
        }
    }
}
