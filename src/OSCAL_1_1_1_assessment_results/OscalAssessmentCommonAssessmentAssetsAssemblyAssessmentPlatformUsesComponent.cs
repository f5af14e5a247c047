namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    [Serializable()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Uses Component</b> : The set of components that " +
        "are used by the assessment platform.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformUsesComponent", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformUsesComponent {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> _responsibleParty;

        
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
        
        public OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformUsesComponent() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._responsibleParty = new System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly>();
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
        
        [System.Xml.Serialization.XmlElementAttribute("responsible-party")]
        public System.Collections.ObjectModel.Collection<OscalMetadataResponsiblePartyAssembly> ResponsibleParty {
            get {
                return this._responsibleParty;
            }
            private set {
                this._responsibleParty = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsiblePartySpecified {
            get {
                return (this.ResponsibleParty.Count != 0);
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary abou" +
            "t the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformUsesComponentRemarks Remarks {
            get;
            set;}
        
        [System.Xml.Serialization.XmlAttributeAttribute("component-uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12" +
            "}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Component Universally Unique Identifier Re" +
            "ference</b> : A machine-oriented identifier reference to a component that is i" +
            "mplemented as part of an inventory item.")]
        public string ComponentUuid {
            get;
            set;}
    }
}
