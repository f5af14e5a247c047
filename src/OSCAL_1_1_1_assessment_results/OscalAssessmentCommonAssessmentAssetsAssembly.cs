using System.Collections.ObjectModel;


namespace OSCAL_1_1_1_assessment_results
{
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Assessment Assets</b> : Identifies the assets used to perform this assessment, such as the assessment team, scanning tools, and assumptions.
    /// </remarks>
    [System.Xml.Serialization.XmlType("oscal-assessment-common-assessment-assets-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Assessment Assets</b> : Identifies the assets used to perform this assessment, such as the assessment team, scanning tools, and assumptions.")]
    public class OscalAssessmentCommonAssessmentAssetsAssembly
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalImplementationCommonSystemComponentAssembly> _component;

        [System.Xml.Serialization.XmlElementAttribute("component")]
        public Collection<OscalImplementationCommonSystemComponentAssembly> Component
        {
            get
            {
                return _component;
            }

            private set
            {
                _component = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComponentSpecified
        {
            get
            {
                return 0 != Component.Count;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform> _assessmentPlatform;
        
        public OscalAssessmentCommonAssessmentAssetsAssembly()
        {
            _component = new System.Collections.ObjectModel.Collection<OscalImplementationCommonSystemComponentAssembly>();
            _assessmentPlatform = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform>();
        }

        [System.Xml.Serialization.XmlElementAttribute("assessment-platform")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform> AssessmentPlatform
        {
            get
            {
                return _assessmentPlatform;
            }

            private set
            {
                _assessmentPlatform = value;
            }
        }
    }
}
