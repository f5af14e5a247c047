using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
namespace OSCAL_1_1_1_assessment_plan {
/// <summary>
///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Security Assessment Plan (SAP)</b> : An
/// assessment plan, such as those provided by a FedRAMP
/// assessor.
///</summary>
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Security Assessment Plan (SAP)</b> : An" +
    " assessment plan, such as those provided by a FedRAMP assessor.")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("assessment-plan", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.Xml.Serialization.XmlTypeAttribute("oscal-ap-assessment-plan-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public partial class OscalApAssessmentPlanAssembly {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly> _termsAndConditions;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> _assessmentSubject;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssembly> _task;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResource> _backMatter;

    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("metadata")]
    public OscalMetadataMetadataAssembly Metadata {
        get;
        set;
    }

    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("import-ssp")]
    public OscalAssessmentCommonImportSspAssembly ImportSsp {
        get;
        set;
    }

    [System.Xml.Serialization.XmlElementAttribute("local-definitions")]
    public OscalApAssessmentPlanAssemblyLocalDefinitions LocalDefinitions {
        get;
        set;
    }

    [System.Xml.Serialization.XmlArrayAttribute("terms-and-conditions")]
    [System.Xml.Serialization.XmlArrayItemAttribute("part", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly> TermsAndConditions {
        get {
            return this._termsAndConditions;
        }
        private set {
            this._termsAndConditions = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TermsAndConditionsSpecified {
        get {
            return (this.TermsAndConditions.Count != 0);
        }
    }
    
    public OscalApAssessmentPlanAssembly() {
        this._termsAndConditions = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly>();
        this._assessmentSubject = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly>();
        this._task = new System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssembly>();
        this._backMatter = new System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResource>();
    }

    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("reviewed-controls")]
    public OscalAssessmentCommonReviewedControlsAssembly ReviewedControls {
        get;
        set;
    }

    [System.Xml.Serialization.XmlElementAttribute("assessment-subject")]
    public System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentSubjectAssembly> AssessmentSubject {
        get {
            return this._assessmentSubject;
        }
        private set {
            this._assessmentSubject = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AssessmentSubjectSpecified {
        get {
            return (this.AssessmentSubject.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("assessment-assets")]
    public OscalAssessmentCommonAssessmentAssetsAssembly AssessmentAssets {
        get;
        set;
    }

    [System.Xml.Serialization.XmlElementAttribute("task")]
    public System.Collections.ObjectModel.Collection<OscalAssessmentCommonTaskAssembly> Task {
        get {
            return this._task;
        }
        private set {
            this._task = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TaskSpecified {
        get {
            return (this.Task.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("back-matter")]
    [System.Xml.Serialization.XmlArrayItemAttribute("resource", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResource> BackMatter {
        get {
            return this._backMatter;
        }
        private set {
            this._backMatter = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BackMatterSpecified {
        get {
            return (this.BackMatter.Count != 0);
        }
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Assessment Plan Universally Unique
    /// Identifier</b> : A machine-oriented, globally unique
    /// identifier with cross-instance scope that can be used to reference
    /// this assessment plan in this or other OSCAL instances. The locally
    /// defined UUID of the assessment plan can be used to reference the data
    /// item locally or globally (e.g., in an imported OSCAL instance). This
    /// UUID should be assigned per-subject, which means it should be
    /// consistently used to identify the same subject across revisions of the
    /// document.
    ///</summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Plan Univers" +
        "ally Unique Identifier</b> : A machine-oriented, globally uni" +
        "que identifier with cross-instance scope that can be used to " +
        "reference this assessment plan in this or other OSCAL instanc" +
        "es. The locally defined UUID of the assessment plan can be use" +
        "d to reference the data item locally or globally (e.g., in an i" +
        "mported OSCAL instance). This UUID should be assigned per-subje" +
        "ct, which means it should be consistently used to identify the " +
        "same subject across revisions of the document.")]
    [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3" +
        "}-[0-9A-Fa-f]{12}")]
    public string Uuid {
        get;
        set;
    }
}
}
