namespace OSCAL_1_0_4_poam
{
    using System.Xml.Serialization;
    using System;
    using System.Text.Json.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;


    /// <summary>
    /// A name given to the assessment platform, used for reference elsewhere in the SSP.
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("Assessment Platform Title")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Oscal_Assessment_Common_Assessment_Assets_ASSEMBLYAssessment_PlatformTitle : MarkupLineType
    {
    }
}
