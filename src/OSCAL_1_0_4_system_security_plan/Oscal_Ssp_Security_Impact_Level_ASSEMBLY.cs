namespace OSCAL_1_0_4_system_security_plan
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-ssp-security-impact-level-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Security Impact Level")]
    public partial class Oscal_Ssp_Security_Impact_Level_ASSEMBLY
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("security-objective-confidentiality")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Security_Objective_Confidentiality { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("security-objective-integrity")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Security_Objective_Integrity { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("security-objective-availability")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Security_Objective_Availability { get; set; }
    }
}
