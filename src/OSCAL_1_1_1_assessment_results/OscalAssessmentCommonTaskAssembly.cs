namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task</b> :
    /// Represents a scheduled event or milestone, which may be associated
    /// with a series of assessment actions.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task</b> : Represents a scheduled event or milestone, which may be associated with a series of assessment actions.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-task-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonTaskAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssemblyDependency> _dependency;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssembly> _task;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssemblyAssociatedActivity> _associatedActivity;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> _subject;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataResponsibleRoleAssembly> _responsibleRole;
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Title</b> : The
        /// title for this task.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonTaskAssemblyTitle Title {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Description</b> :
        /// A human-readable description of this task.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonTaskAssemblyDescription Description {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return this.Prop.Count != 0;
            }
        }

        public OscalAssessmentCommonTaskAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._dependency = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssemblyDependency>();
            this._task = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssembly>();
            this._associatedActivity = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssemblyAssociatedActivity>();
            this._subject = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly>();
            this._responsibleRole = new System.Collections.ObjectModel.Collection<OscalMetadataResponsibleRoleAssembly>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return this.Link.Count != 0;
            }
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Event Timing</b> :
        /// The timing under which the task is intended to occur.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("timing")]
        public OscalAssessmentCommonTaskAssemblyTiming Timing {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Dependency</b> :
        /// Used to indicate that a task is dependent on another task.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("dependency")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssemblyDependency> Dependency {
            get {
                return _dependency;
            }
            private set {
                _dependency = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependencySpecified {
            get {
                return this.Dependency.Count != 0;
            }
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task</b> : A
        /// scheduled event or milestone.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("task")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssembly> Task {
            get {
                return _task;
            }
            private set {
                _task = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaskSpecified {
            get {
                return this.Task.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("associated-activity")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssemblyAssociatedActivity> AssociatedActivity {
            get {
                return _associatedActivity;
            }
            private set {
                _associatedActivity = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssociatedActivitySpecified {
            get {
                return this.AssociatedActivity.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("subject")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> Subject {
            get {
                return _subject;
            }
            private set {
                _subject = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return this.Subject.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<OscalMetadataResponsibleRoleAssembly> ResponsibleRole {
            get {
                return _responsibleRole;
            }
            private set {
                _responsibleRole = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsibleRoleSpecified {
            get {
                return this.ResponsibleRole.Count != 0;
            }
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonTaskAssemblyRemarks Remarks {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Universally
        /// Unique Identifier</b> : A machine-oriented, globally unique identifier with
        /// cross-instance scope that can be used to reference this task
        /// elsewhere in this or other OSCAL instances. The locally defined UUID
        /// of the task can be used to reference the data item locally or
        /// globally (e.g., in an imported OSCAL instance).  This UUID should be
        /// assigned per-subject, which means it should be consistently used to
        /// identify the same subject across revisions of the document.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this task elsewhere in this or other OSCAL instances. The locally defined UUID of the task can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A" +
            "-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Task Type</b> : The
        /// type of task.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Task Type</b> : The type of task.")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type {
            get;
            set;
        }
    }
}
