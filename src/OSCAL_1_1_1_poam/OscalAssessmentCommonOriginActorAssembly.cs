namespace OSCAL_1_1_1_poam {
    
    
    /// <summary>
    ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Originating Actor</b> : The actor that produces an observation, a finding, or a risk. One or more actor type can be used to specify a person that is using a tool.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-origin-actor-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Originating Actor</b> : The actor that" +
        " produces an observation, a finding, or a risk. One or more actor type can be use" +
        "d to specify a person that is using a tool.")]
    public class OscalAssessmentCommonOriginActorAssembly {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        public OscalAssessmentCommonOriginActorAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Actor Type</b> : The kind of actor.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DataAnnotations.RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Actor Type</b> : The kind of actor.")]
        public string Type { get; set; }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Actor Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to the tool or person based on the associated type.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("actor-uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{1" +
            "2}")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Actor Universally Unique Identifier Ref" +
            "erence</b> : A machine-oriented identifier reference to the tool or person based" +
            " on the associated type.")]
        public string ActorUuid { get; set; }
        
        /// <summary>
        ///<b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Actor Role</b> : For a party, this can optionally be used to specify the role the actor was performing.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("role-id")]
        [System.ComponentModel.DataAnnotations.RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Actor Role</b> : For a party, this can" +
            " optionally be used to specify the role the actor was performing.")]
        public string RoleId { get; set; }
    }
}
