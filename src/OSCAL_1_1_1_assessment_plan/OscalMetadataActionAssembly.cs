namespace OSCAL_1_1_1_assessment_plan {
    
    
    /// <summary>
    /// Class representing the oscal-metadata-action-ASSEMBLY XSD type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Action</b> : An action applied by a role within a given party to the content.")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-action-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class OscalMetadataActionAssembly {
        
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        private System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;
        
        /// <summary>
        /// Gets the _prop value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return ((this.Prop.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _link value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return ((this.Link.Count != 0) 
                            == true);
            }
        }
        
        /// <summary>
        /// Gets the _responsibleParty value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> ResponsibleParty {
            get {
                return this._responsibleParty;
            }
            private set {
                this._responsibleParty = value;
            }
        }
        
        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsiblePartySpecified {
            get {
                return ((this.ResponsibleParty.Count != 0) 
                            == true);
            }
        }

        /// <remarks/>
        public OscalMetadataActionAssembly() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._responsibleParty = new System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly>();
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
        public OscalMetadataActionAssemblyRemarks Remarks {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Action Universally Unique Identifier</b> : A unique identifier that can be used to reference this defined action elsewhere in an OSCAL document. A UUID should be consistently used for a given location across revisions of the document.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f" +
            "]{12}")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Action Universally Unique Identifier</b> : A unique identifier that can be used to reference this defined action elsewhere in an OSCAL document. A UUID should be consistently used for a given location across revisions of the document.")]
        public string Uuid {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Action Occurrence Date</b> : The date and time when the action occurred.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])" +
            "[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0" +
            "[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))" +
            "T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00" +
            "|0[39]:30)|\\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))")]
        [System.Xml.Serialization.XmlAttributeAttribute("date", DataType="dateTime")]
        [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Action Occurrence Date</b> : The date and time when the action occurred.")]
        public System.DateTime Date {
            get;
            set;
        }

        /// <summary>
        /// Check whether the succeeding value has been specified or not. 
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Action Type</b> : The type of action documented by the assembly, such as an approval.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Action Type</b> : The type of action documented by the assembly, such as an approval.")]
        public string Type {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Action Type System</b> : Specifies the action type system used.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("system")]
        [System.ComponentModel.Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Action Type System</b> : Specifies the action type system used.")]
        public string System {
            get;
            set;
        }
    }
}
