namespace OSCAL_1_1_1_assessment_results {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    [Serializable()]
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Platform</b> : Used to represent the toolset used to perform aspects of the assessment.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformUsesComponent> _usesComponent;

        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformTitle Title {
            get;
            set;}
        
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
        
        public OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._usesComponent = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformUsesComponent>();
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
        
        [System.Xml.Serialization.XmlElementAttribute("uses-component")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformUsesComponent> UsesComponent {
            get {
                return this._usesComponent;
            }
            private set {
                this._usesComponent = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsesComponentSpecified {
            get {
                return (this.UsesComponent.Count != 0);
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformRemarks Remarks {
            get;
            set;}
        
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12" +
            "}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Platform Universally Unique Ide" +
            "ntifier</b> : A machine-oriented, globally unique identifier with cross-instan" +
            "ce scope that can be used to reference this assessment platform elsewhere in th" +
            "is or other OSCAL instances. The locally defined UUID of the assessment platfor" +
            "m can be used to reference the data item locally or globally (e.g., in an impor" +
            "ted OSCAL instance). This UUID should be assigned per-subject, which means it s" +
            "hould be consistently used to identify the same subject across revisions of the" +
            " document.")]
        public string Uuid {
            get;
            set;}
    }
}
