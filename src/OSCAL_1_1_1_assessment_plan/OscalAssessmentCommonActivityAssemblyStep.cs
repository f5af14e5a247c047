using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace OSCAL_1_1_1_assessment_plan {
    /// <summary>
    ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Step</b> : Identifies an individual step in a series of steps related to an activity, such as an assessment test or examination procedure.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlType("OscalAssessmentCommonActivityAssemblyStep", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [DescriptionAttribute(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Step</b> : Identifies an individual step in a se" +
        "ries of steps related to an activity, such as an assessment test or examination" +
        " procedure.")]
    public class OscalAssessmentCommonActivityAssemblyStep {
        
        [XmlIgnore()]
        private Collection<OscalMetadataPropertyAssembly> _prop;
        
        [XmlIgnore()]
        private Collection<OscalMetadataLinkAssembly> _link;
        
        [XmlIgnore()]
        private Collection<OscalMetadataResponsibleRoleAssembly> _responsibleRole;
        
        [XmlElement("title")]
        public OscalAssessmentCommonActivityAssemblyStepTitle Title { get; set; }
        
        [XmlElement("description")]
        [Required()]
        public OscalAssessmentCommonActivityAssemblyStepDescription Description { get; set; }
        
        [XmlElement("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop {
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

        public OscalAssessmentCommonActivityAssemblyStep() {
            this._prop = new Collection<OscalMetadataPropertyAssembly>();
            this._link = new Collection<OscalMetadataLinkAssembly>();
            this._responsibleRole = new Collection<OscalMetadataResponsibleRoleAssembly>();
        }
        
        [XmlElement("link")]
        public Collection<OscalMetadataLinkAssembly> Link {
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
        
        [XmlElement("reviewed-controls")]
        public OscalAssessmentCommonReviewedControlsAssembly ReviewedControls { get; set; }
        
        [XmlElement("responsible-role")]
        public Collection<OscalMetadataResponsibleRoleAssembly> ResponsibleRole {
            get {
                return this._responsibleRole;
            }
            private set {
                this._responsibleRole = value;
            }
        }
        
        [XmlIgnore()]
        public bool ResponsibleRoleSpecified {
            get {
                return (this.ResponsibleRole.Count != 0);
            }
        }
        
        /// <summary>
        ///     Additional commentary about the containing object.
        /// </summary>
        [XmlElement("remarks")]
        [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commen" +
            "tary about the containing object.")]
        public OscalAssessmentCommonActivityAssemblyStepRemarks Remarks { get; set; }
        
        /// <summary>
        ///     A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this step elsewhere in this or other OSCAL instances. The locally defined UUID of the step (in a series of steps) can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.
        /// </summary>
        [XmlAttribute("uuid")]
        [Required()]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f" +
            "]{12}")]
        [DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Step Universally Unique Identifier<" +
            "/b> : A machine-oriented, globally unique identifier with cross-instance scope" +
            " that can be used to reference this step elsewhere in this or other OSCAL insta" +
            "nces. The locally defined UUID of the step (in a series of steps) can be used t" +
            "o reference the data item locally or globally (e.g., in an imported OSCAL insta" +
            "nce). This UUID should be assigned per-subject, which means it should be consis" +
            "tently used to identify the same subject across revisions of the document.")]
        public string Uuid { get; set; }
    }

    
    /// <summary>
    ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Step Title</b> : The title for this step.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlType("OscalAssessmentCommonActivityAssemblyStepTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Step Title</b> : The title for this ste" +
        "p.")]
    public class OscalAssessmentCommonActivityAssemblyStepTitle : MarkupLineDatatype {
    }
    
    
    /// <summary>
    ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Step Description</b> : A human-readable description of this step.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlType("OscalAssessmentCommonActivityAssemblyStepDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Step Description</b> : A human-readab" +
        "le description of this step.")]
    public class OscalAssessmentCommonActivityAssemblyStepDescription : MarkupMultilineDatatype {
    }
}
