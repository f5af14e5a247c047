using System.Collections.ObjectModel;


namespace OSCAL_1_1_1_assessment_results
{
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Privilege</b> : Identifies a specific system privilege held by the user, along with an associated description and/or rationale for the privilege.
    /// </remarks>
    [System.Xml.Serialization.XmlType("oscal-implementation-common-authorized-privilege-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Privilege</b> : Identifies a specific system privilege held by the user, along with an associated description and/or rationale for the privilege.")]
    public class OscalImplementationCommonAuthorizedPrivilegeAssembly
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _functionPerformed;

        [System.Xml.Serialization.XmlElementAttribute("title")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public OscalImplementationCommonAuthorizedPrivilegeAssemblyTitle Title
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalImplementationCommonAuthorizedPrivilegeAssemblyDescription Description
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("function-performed")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\S(.*\S)?")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Collection<string> FunctionPerformed
        {
            get
            {
                return _functionPerformed;
            }

            private set
            {
                _functionPerformed = value;
            }
        }

        public OscalImplementationCommonAuthorizedPrivilegeAssembly()
        {
            _functionPerformed = new System.Collections.ObjectModel.Collection<string>();
        }
    }
}
