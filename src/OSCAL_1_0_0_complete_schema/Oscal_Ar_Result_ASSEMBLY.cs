namespace OSCAL_1_0_0_complete_schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-ar-result-ASSEMBLY", 
        Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Assessment Result")]
    public partial class Oscal_Ar_Result_ASSEMBLY
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Ar_Result_ASSEMBLYAttestation> _attestation;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Ar_Result_ASSEMBLYAssessment_LogEntry> _assessment_Log;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLY> _observation;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLY> _risk;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Ar_Finding_ASSEMBLY> _finding;

        [System.Xml.Serialization.XmlElementAttribute("title")]
        [System.ComponentModel.DataAnnotations.Required]
        public Oscal_Ar_Result_ASSEMBLYTitle Title { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.Required]
        public Oscal_Ar_Result_ASSEMBLYDescription Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("start", DataType="dateTime")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Start { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("end", DataType="dateTime")]
        public System.DateTime End { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            get { return _prop; }
            private set { _prop = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get { return Prop.Count != 0; }
        }

        public Oscal_Ar_Result_ASSEMBLY()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._attestation = new System.Collections.ObjectModel.Collection<Oscal_Ar_Result_ASSEMBLYAttestation>();
            this._assessment_Log = new System.Collections.ObjectModel.Collection<Oscal_Ar_Result_ASSEMBLYAssessment_LogEntry>();
            this._observation = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLY>();
            this._risk = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLY>();
            this._finding = new System.Collections.ObjectModel.Collection<Oscal_Ar_Finding_ASSEMBLY>();
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
            get { return _link; }
            private set { _link = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get { return Link.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("local-definitions")]
        public Oscal_Ar_Result_ASSEMBLYLocal_Definitions Local_Definitions { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("reviewed-controls")]
        [System.ComponentModel.DataAnnotations.Required]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY Reviewed_Controls { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("attestation")]
        public System.Collections.ObjectModel.Collection<Oscal_Ar_Result_ASSEMBLYAttestation> Attestation
        {
            get { return _attestation; }
            private set { _attestation = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttestationSpecified
        {
            get { return Attestation.Count != 0; }
        }

        [System.Xml.Serialization.XmlArrayAttribute("assessment-log")]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", 
            Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        public System.Collections.ObjectModel.Collection<Oscal_Ar_Result_ASSEMBLYAssessment_LogEntry> Assessment_Log
        {
            get { return _assessment_Log; }
            private set { _assessment_Log = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Assessment_LogSpecified
        {
            get { return Assessment_Log.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("observation")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLY> Observation
        {
            get { return _observation; }
            private set { _observation = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObservationSpecified
        {
            get { return Observation.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("risk")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLY> Risk
        {
            get { return _risk; }
            private set { _risk = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RiskSpecified
        {
            get { return Risk.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("finding")]
        public System.Collections.ObjectModel.Collection<Oscal_Ar_Finding_ASSEMBLY> Finding
        {
            get { return _finding; }
            private set { _finding = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FindingSpecified
        {
            get { return Finding.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Ar_Result_ASSEMBLYRemarks Remarks { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DescriptionAttribute("Results Universally Unique Identifier")]
        public string Uuid { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Results Title")]
    public partial class Oscal_Ar_Result_ASSEMBLYTitle : MarkupLineDatatype
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Results Description")]
    public partial class Oscal_Ar_Result_ASSEMBLYDescription : MarkupMultilineDatatype
    {
    }
}
