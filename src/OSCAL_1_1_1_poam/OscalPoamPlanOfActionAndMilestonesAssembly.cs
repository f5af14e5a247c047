namespace OSCAL_1_1_1_poam
{
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Plan of Action and Milestones (POA&amp;M)</b> : A plan of action and milestones which identifies initial and residual risks, deviations, and disposition, such as those required by FedRAMP.
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Plan of Action and Milestones (POA&amp;M)</b> : A plan of action and milestones which identifies initial and residual risks, deviations, and disposition, such as those required by FedRAMP.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("plan-of-action-and-milestones", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-poam-plan-of-action-and-milestones-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class OscalPoamPlanOfActionAndMilestonesAssembly {

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("metadata")]
        public OscalMetadataMetadataAssembly Metadata {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("import-ssp")]
        public OscalAssessmentCommonImportSspAssembly ImportSsp {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("system-id")]
        public OscalImplementationCommonSystemIdField SystemId {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("local-definitions")]
        public OscalPoamLocalDefinitionsAssembly LocalDefinitions {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("observation")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonObservationAssembly> Observation {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObservationSpecified {
            get {
                return (this.Observation.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("risk")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonRiskAssembly> Risk {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RiskSpecified {
            get {
                return (this.Risk.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("finding")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonFindingAssembly> Finding {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FindingSpecified {
            get {
                return (this.Finding.Count != 0);
            }
        }

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("poam-item")]
        public System.Collections.ObjectModel.Collection<OscalPoamPoamItemAssembly> PoamItem {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("back-matter")]
        public OscalMetadataBackMatterAssembly BackMatter {
            get;
            set;
        }

        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">POA&amp;M Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with instancescope that can be used to reference this POA&amp;M instance in this OSCAL instance.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        public string Uuid {
            get;
            set;
        }

        public OscalPoamPlanOfActionAndMilestonesAssembly() {
            this.Observation = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonObservationAssembly>();
            this.Risk = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonRiskAssembly>();
            this.Finding = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonFindingAssembly>();
            this.PoamItem = new System.Collections.ObjectModel.Collection<OscalPoamPoamItemAssembly>();
        }
    }
}
