using System.Collections.ObjectModel;


namespace OSCAL_1_1_1_assessment_results
{
    /// <remarks>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">System User</b> : A type of user that interacts with the system based on an associated role.
    /// </remarks>
    [System.Xml.Serialization.XmlType("oscal-implementation-common-system-user-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">System User</b> : A type of user that interacts with the system based on an associated role.")]
    public class OscalImplementationCommonSystemUserAssembly
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalImplementationCommonSystemUserAssemblyTitle Title
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("short-name")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\S(.*\S)?")]
        public string ShortName
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalImplementationCommonSystemUserAssemblyDescription Description
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public Collection<OscalMetadataPropertyAssembly> Prop
        {
            get
            {
                return _prop;
            }

            private set
            {
                _prop = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return 0 != Prop.Count;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _roleId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalImplementationCommonAuthorizedPrivilegeAssembly> _authorizedPrivilege;
        
        public OscalImplementationCommonSystemUserAssembly()
        {
            _prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            _link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            _roleId = new System.Collections.ObjectModel.Collection<string>();
            _authorizedPrivilege = new System.Collections.ObjectModel.Collection<OscalImplementationCommonAuthorizedPrivilegeAssembly>();
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public Collection<OscalMetadataLinkAssembly> Link
        {
            get
            {
                return _link;
            }

            private set
            {
                _link = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return 0 != Link.Count;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("role-id")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        public Collection<string> RoleId
        {
            get
            {
                return _roleId;
            }

            private set
            {
                _roleId = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoleIdSpecified
        {
            get
            {
                return 0 != RoleId.Count;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("authorized-privilege")]
        public Collection<OscalImplementationCommonAuthorizedPrivilegeAssembly> AuthorizedPrivilege
        {
            get
            {
                return _authorizedPrivilege;
            }

            private set
            {
                _authorizedPrivilege = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorizedPrivilegeSpecified
        {
            get
            {
                return 0 != AuthorizedPrivilege.Count;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        public OscalImplementationCommonSystemUserAssemblyRemarks Remarks
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">User Universally Unique Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this user class elsewhere in this or other OSCAL instances. The locally defined UUID of the system user can be used to reference the data item locally or globally (e.g., in an imported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        public string Uuid
        {
            get;
            set;
        }
    }
}
