namespace OSCAL_1_0_0_complete_schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, 
        Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Assessment Log")]
    public partial class Oscal_Ar_Result_ASSEMBLYAssessment_Log
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Ar_Result_ASSEMBLYAssessment_LogEntry> _entry;

        [System.Xml.Serialization.XmlElementAttribute("entry")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.Collection<Oscal_Ar_Result_ASSEMBLYAssessment_LogEntry> Entry
        {
            get { return _entry; }
            private set { _entry = value; }
        }

        public Oscal_Ar_Result_ASSEMBLYAssessment_Log()
        {
            this._entry = new System.Collections.ObjectModel.Collection<Oscal_Ar_Result_ASSEMBLYAssessment_LogEntry>();
        }
    }
}
