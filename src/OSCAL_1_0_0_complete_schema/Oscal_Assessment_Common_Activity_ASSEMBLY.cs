using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;



namespace OSCAL_1_0_0_complete_schema {

    /// <summary>
    /// A nestable unit of assessment detailing a task, method, evidence, and recommendations for performing the assessment, broken into stages (i.e., steps) and subtasks.
    ///          Required
    ///          1
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("oscal-assessment-common-activity-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Activity")]
    public class Oscal_Assessment_Common_Activity_ASSEMBLY {
        [XmlIgnore]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [XmlIgnore]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [XmlIgnore]
        private Collection<Oscal_Assessment_Common_Activity_ASSEMBLYStep> _step;

        [XmlIgnore]
        private Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLY
        ///          Optional
        ///          0 .. 1
        /// </summary>
        [XmlElement("title")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYTitle Title { get; set; }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLY
        ///          Required
        ///          1
        /// </summary>
        [Required()]
        [XmlElement("description")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYDescription Description { get; set; }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLY
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }

        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }

        /// <summary>
        ///Initializes a new instance of the Oscal_Assessment_Common_Activity_ASSEMBLY class.
        /// </summary>
        public Oscal_Assessment_Common_Activity_ASSEMBLY() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._step = new Collection<Oscal_Assessment_Common_Activity_ASSEMBLYStep>();
            this._responsible_Role = new Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLY
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }

        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLY
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("step")]
        public Collection<Oscal_Assessment_Common_Activity_ASSEMBLYStep> Step {
            get {
                return this._step;
            }
            private set {
                this._step = value;
            }
        }

        [XmlIgnore()]
        public bool StepSpecified {
            get {
                return (this.Step.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLY
        ///          Optional
        ///          0 .. 1
        /// </summary>
        [XmlElement("related-controls")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY Related_Controls { get; set; }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLY
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("responsible-role")]
        public Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get {
                return this._responsible_Role;
            }
            private set {
                this._responsible_Role = value;
            }
        }

        [XmlIgnore()]
        public bool Responsible_RoleSpecified {
            get {
                return (this.Responsible_Role.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLY
        ///          Optional
        ///          0 .. 1
        /// </summary>
        [Description("Remarks")]
        [XmlElement("remarks")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYRemarks Remarks { get; set; }

        /// <summary>
        ///Attribute of Oscal_Assessment_Common_Activity_ASSEMBLY
        ///          Description: Assessment Activity Universally Unique Identifier
        ///          Pattern: [0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}
        ///          Required
        /// </summary>
        [Description("Assessment Activity Universally Unique Identifier")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required()]
        [XmlAttribute("uuid")]
        public string Uuid { get; set; }
    }

    /// <summary>
    ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLY
    ///          Optional
    ///          0 .. 1
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Included Activity Title")]
    public class Oscal_Assessment_Common_Activity_ASSEMBLYTitle : MarkupLineDatatype {
    }

    /// <summary>
    ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLY
    ///          Required
    ///          1
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Included Activity Description")]
    public class Oscal_Assessment_Common_Activity_ASSEMBLYDescription : MarkupMultilineDatatype {
    }

    /// <summary>
    ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLY
    ///          Optional
    ///          0 .. Unbounded
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Step")]
    public class Oscal_Assessment_Common_Activity_ASSEMBLYStep {
        [XmlIgnore]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [XmlIgnore]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [XmlIgnore]
        private Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLYStep
        ///          Optional
        ///          0 .. 1
        /// </summary>
        [XmlElement("title")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYStepTitle Title { get; set; }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLYStep
        ///          Required
        ///          1
        /// </summary>
        [Required()]
        [XmlElement("description")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYStepDescription Description { get; set; }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLYStep
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }

        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }

        /// <summary>
        ///Initializes a new instance of the
        /// Oscal_Assessment_Common_Activity_ASSEMBLYStep class.
        /// </summary>
        public Oscal_Assessment_Common_Activity_ASSEMBLYStep() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Role = new Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLYStep
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }

        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLYStep
        ///          Optional
        ///          0 .. 1
        /// </summary>
        [XmlElement("reviewed-controls")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY Reviewed_Controls { get; set; }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLYStep
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("responsible-role")]
        public Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get {
                return this._responsible_Role;
            }
            private set {
                this._responsible_Role = value;
            }
        }

        [XmlIgnore()]
        public bool Responsible_RoleSpecified {
            get {
                return (this.Responsible_Role.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLYStep
        ///          Optional
        ///          0 .. 1
        /// </summary>
        [Description("Remarks")]
        [XmlElement("remarks")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYStepRemarks Remarks { get; set; }

        /// <summary>
        ///Attribute of Oscal_Assessment_Common_Activity_ASSEMBLYStep
        ///          Description: Step Universally Unique Identifier
        ///          Pattern: [0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}
        ///          Required
        /// </summary>
        [Description("Step Universally Unique Identifier")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required()]
        [XmlAttribute("uuid")]
        public string Uuid { get; set; }
    }

    /// <summary>
    ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLYStep
    ///          Optional
    ///          0 .. 1
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Step Title")]
    public class Oscal_Assessment_Common_Activity_ASSEMBLYStepTitle : MarkupLineDatatype {
    }

    /// <summary>
    ///Subordinate element of Oscal_Assessment_Common_Activity_ASSEMBLYStep
    ///          Required
    ///          1
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Step Description")]
    public class Oscal_Assessment_Common_Activity_ASSEMBLYStepDescription : MarkupMultilineDatatype {
    }
}
