namespace OSCAL_1_1_1_assessment_plan {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-responsible-party-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Responsible Party</b> : A reference to a set of persons and/or organizations that have responsibility for performing the referenced role in the context of the containing object.")]
    public class OscalMetadataResponsiblePartyAssembly {
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<string> _partyUuid;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        public OscalMetadataResponsiblePartyAssembly() {
            this._partyUuid = new System.Collections.ObjectModel.Collection<string>();
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
		[System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [XmlElement("party-uuid")]
        public System.Collections.ObjectModel.Collection<string> PartyUuid {
            get {
                return this._partyUuid;
            }
            private set {
                this._partyUuid = value;
            }
        }

        [XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return ((this.Prop.Count != 0));
            }
        }

        [XmlElement("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return ((this.Link.Count != 0));
            }
        }

        [XmlElement("remarks")]
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        public OscalMetadataResponsiblePartyAssemblyRemarks Remarks {
            get;
            set;
        }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
		[System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [XmlAttribute("role-id")]
        [System.ComponentModel.DescriptionAttribute(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Responsible Role</b> : A reference to a role performed by a party.")]
        public string RoleId {
            get;
            set;
        }
    }
}
