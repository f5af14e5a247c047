#pragma warning disable 1591

namespace OSCAL_1_1_1_poam
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-assessment-assets-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Assets</b> : Identifies the assets used to perform this assessment, such as the assessment team, scanning tools, and assumptions.")]
    public partial class OscalAssessmentCommonAssessmentAssetsAssembly
    {
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OscalImplementationCommonSystemComponentAssembly> _component;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform> _assessmentPlatform;
        
        [System.Xml.Serialization.XmlElementAttribute("component")]
        public System.Collections.ObjectModel.Collection<OscalImplementationCommonSystemComponentAssembly> Component
        {
            get
            {
                return this._component;
            }
            private set
            {
                this._component = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public bool ComponentSpecified
        {
            get
            {
                return (this.Component.Count != 0);
            }
        }
        
        public OscalAssessmentCommonAssessmentAssetsAssembly()
        {
            this._component = new System.Collections.ObjectModel.Collection<OscalImplementationCommonSystemComponentAssembly>();
            this._assessmentPlatform = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("assessment-platform")]
        [Required]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform> AssessmentPlatform
        {
            get
            {
                return this._assessmentPlatform;
            }
            private set
            {
                this._assessmentPlatform = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Platform</b> : Used to represent the toolset used to perform aspects of the assessment.")]
    public partial class OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform
    {
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformUsesComponent> _usesComponent;
        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformTitle Title { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public bool PropSpecified
        {
            get
            {
                return (this.Prop.Count != 0);
            }
        }
        
        public OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatform()
        {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
            this._usesComponent = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformUsesComponent>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public bool LinkSpecified
        {
            get
            {
                return (this.Link.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uses-component")]
        public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformUsesComponent> UsesComponent
        {
            get
            {
                return this._usesComponent;
            }
            private set
            {
                this._usesComponent = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public bool UsesComponentSpecified
        {
            get
            {
                return (this.UsesComponent.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
        public OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformRemarks Remarks { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A" +
            "-Fa-f]{12}")]
        [Required()]
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Platform Universally " +
            "Unique Identifier</b> : A machine-oriented, globally unique identifier with cross" +
            "-instance scope that can be used to reference this assessment platform elsewhere " +
            "in this or other OSCAL instances. The locally defined UUID of the assessment plat" +
            "form can be used to reference the data item locally or globally (e.g., in an impo" +
            "rted OSCAL instance). This UUID should be assigned per-subject, which means it sho" +
            "uld be consistently used to identify the same subject across revisions of the doc" +
            "ument.")]
        public string Uuid { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Platform Title</b> : The " +
        "title or name for the assessment platform.")]
    public partial class OscalAssessmentCommonAssessmentAssetsAssemblyAssessmentPlatformTitle : MarkupLineDatatype
    {
    }
}

#pragma warning restore 1591
