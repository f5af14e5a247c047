namespace OSCAL_1_1_1_poam {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Import System Security Plan</b> : Used by the assessment plan and POA&amp;M to import information about the system.
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Import System Security Plan</b> : Used by the assessment plan and POA&amp;M to import information about the system.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-import-ssp-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalAssessmentCommonImportSspAssembly {
        
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonImportSspAssemblyRemarks Remarks {
            get;
            set;
        }
        
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">System Security Plan Reference</b> : A resolvable URL reference to the system security plan for the system being assessed.
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">System Security Plan Reference</b> : A resolvable URL reference to the system security plan for the system being assessed.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        public string Href {
            get;
            set;
        }
    }
}
