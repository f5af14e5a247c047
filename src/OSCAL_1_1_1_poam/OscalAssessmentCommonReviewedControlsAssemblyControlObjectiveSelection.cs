namespace OSCAL_1_1_1_poam
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Referenced Control Objectives</b>" +
        " : Identifies the control objectives of the assessment. In the assessment plan, " +
        "these are the planned objectives. In the assessment results, these are the asses" +
        "sed objectives, and reflects any changes from the plan.")]
    public class OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectObjectiveByIdAssembly> _includeObjective;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectObjectiveByIdAssembly> _excludeObjective;

        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionDescription Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return this.Prop.Count != 0;
            }
        }

        /// <remarks>
        /// Initializes a new instance of the <see cref="OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection"/> class.
        /// </remarks>
        public OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection()
        {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._includeObjective = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectObjectiveByIdAssembly>();
            this._excludeObjective = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectObjectiveByIdAssembly>();
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return this.Link.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("include-all")]
        public OscalControlCommonIncludeAllAssembly IncludeAll { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("include-objective")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectObjectiveByIdAssembly> IncludeObjective
        {
            get
            {
                return this._includeObjective;
            }
            private set
            {
                this._includeObjective = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeObjectiveSpecified
        {
            get
            {
                return this.IncludeObjective.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("exclude-objective")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonSelectObjectiveByIdAssembly> ExcludeObjective
        {
            get
            {
                return this._excludeObjective;
            }
            private set
            {
                this._excludeObjective = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExcludeObjectiveSpecified
        {
            get
            {
                return this.ExcludeObjective.Count != 0;
            }
        }

        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary abou" +
            "t the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionRemarks Remarks { get; set; }
    }
}
