using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_results
{
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Origin</b> : Identifies the source of the finding, such as a tool, interviewed person, or activity.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [XmlType("oscal-assessment-common-origin-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Origin</b> : Identifies the source of the finding, such as a tool, interviewed person, or activity.")]
    public class OscalAssessmentCommonOriginAssembly
    {

        #region Private Fields
        [XmlIgnore()]
        private Collection<OscalAssessmentCommonOriginActorAssembly> _actor;

        [XmlIgnore()]
        private Collection<OscalAssessmentCommonRelatedTaskAssembly> _relatedTask;

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets actor.
        /// </summary>
        [XmlElement("actor")]
        [Required()]
        public Collection<OscalAssessmentCommonOriginActorAssembly> Actor
        {
            get
            {
                return this._actor;
            }
            private set
            {
                this._actor = value;
            }
        }
        #region Constructors
        public OscalAssessmentCommonOriginAssembly() : base()
        {
            this._actor = new Collection<OscalAssessmentCommonOriginActorAssembly>();
            this._relatedTask = new Collection<OscalAssessmentCommonRelatedTaskAssembly>();
        }
        #endregion

        /// <summary>
        /// Gets or sets related-task.
        /// </summary>
        [XmlElement("related-task")]
        public Collection<OscalAssessmentCommonRelatedTaskAssembly> RelatedTask
        {
            get
            {
                return this._relatedTask;
            }
            private set
            {
                this._relatedTask = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the RelatedTask collection is specified for serialization.
        /// </summary>
        [XmlIgnore()]
        public bool RelatedTaskSpecified
        {
            get
            {
                return this.RelatedTask.Count != 0;
            }
        }
        #endregion
    }
}
