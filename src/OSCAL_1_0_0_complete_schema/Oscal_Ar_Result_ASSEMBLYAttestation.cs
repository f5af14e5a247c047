namespace OSCAL_1_0_0_complete_schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, 
        Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Attestation Statements")]
    public partial class Oscal_Ar_Result_ASSEMBLYAttestation
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> _responsible_Party;

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Part_ASSEMBLY> _part;

        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> Responsible_Party
        {
            get { return _responsible_Party; }
            set { _responsible_Party = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_PartySpecified
        {
            get { return Responsible_Party.Count != 0; }
        }

        public Oscal_Ar_Result_ASSEMBLYAttestation()
        {
            this._responsible_Party = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>();
            this._part = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Part_ASSEMBLY>();
        }

        [System.Xml.Serialization.XmlElementAttribute("part")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Part_ASSEMBLY> Part
        {
            get { return _part; }
            private set { _part = value; }
        }
    }
}
