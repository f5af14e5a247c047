using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;


namespace OSCAL_1_0_4_system_security_plan {
    /// <summary>
    /// Provided Control Implementation Description
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="Oscal_Ssp_By_Component_ASSEMBLYExportProvidedDescription")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Provided Control Implementation Description")]
    public class Oscal_Ssp_By_Component_ASSEMBLYExportProvidedDescription : MarkupMultilineDatatype {
        /// <summary>
        /// Provided Control Implementation Description
        /// </summary>
        public Oscal_Ssp_By_Component_ASSEMBLYExportProvidedDescription() {
        }
    }
}
