using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_plan
{
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType("oscal-assessment-common-assessment-method-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Method</b> : A local definition of a control objective. Uses catalog syntax for control objective and assessment activities.")]
    public partial class OscalAssessmentCommonAssessmentMethodAssembly
    {
        #region Constructors

        public OscalAssessmentCommonAssessmentMethodAssembly()
        {
            _prop = new global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            _link = new global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }

        #endregion

        #region Public Properties

        [XmlElement("description")]
        public OscalAssessmentCommonAssessmentMethodAssemblyDescription Description { get; set; }

        [XmlElement("prop")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop
        {
            get { return _prop; }
            private set { _prop = value; }
        }

        [XmlIgnore]
        public bool PropSpecified => Prop.Count != 0;

        [XmlElement("link")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link
        {
            get { return _link; }
            private set { _link = value; }
        }

        [XmlIgnore]
        public bool LinkSpecified => Link.Count != 0;

        [Required]
        [XmlElement("part")]
        public OscalAssessmentCommonAssessmentPartAssembly Part { get; set; }

        /// <summary>
        ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the
        ///     containing
        ///     object.
        /// </summary>
        [Description(
            "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [XmlElement("remarks")]
        public OscalAssessmentCommonAssessmentMethodAssemblyRemarks Remarks { get; set; }

        /// <summary>
        ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Assessment Method Universally Unique
        ///     Identifier</b> :
        ///     A machine-oriented, globally unique identifier with cross-instance scope that can be used to
        ///     reference
        ///     this assessment method elsewhere in this or other OSCAL instances. The locally defined UUID of the
        ///     assessment
        ///     method can be used to reference the data item locally or globally (e.g., in an imported OSCAL
        ///     instance).
        ///     This UUID should be assigned per-subject, which means it should be consistently used to identify
        ///     the
        ///     same subject across revisions of the document.
        /// </summary>
        [Description(
            "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Method Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this assessment method elsewhere in this or other OSCAL instances. The locally defined UUID of the assessment method can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [RegularExpression(
            "[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required]
        [XmlAttribute("uuid")]
        public string Uuid { get; set; }

        #endregion

        #region Private Fields

        [XmlIgnore] private global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        [XmlIgnore] private global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        #endregion
    }

    /// <summary>
    ///     <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Assessment Method Description</b> : A
    ///     human-readable
    ///     description of this assessment method.
    /// </summary>
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType("OscalAssessmentCommonAssessmentMethodAssemblyDescription", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description(
        "<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Method Description</b> : A human-readable description of this assessment method.")]
    public partial class OscalAssessmentCommonAssessmentMethodAssemblyDescription : MarkupMultilineDatatype
    {
    }
}
