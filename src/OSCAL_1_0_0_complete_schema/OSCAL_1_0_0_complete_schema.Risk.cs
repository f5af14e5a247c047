#pragma warning disable CS1591

namespace OSCAL_1_0_0_complete_schema {
    using System;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Identified Risk")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-risk-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> _origin;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Threat_Id_FIELD> _threat_Id;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Characterization_ASSEMBLY> _characterization;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_Factor> _mitigating_Factor;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Response_ASSEMBLY> _response;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntry> _risk_Log;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRelated_Observation> _related_Observation;
        
        public Oscal_Assessment_Common_Risk_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._origin = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY>();
            this._threat_Id = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Threat_Id_FIELD>();
            this._characterization = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Characterization_ASSEMBLY>();
            this._mitigating_Factor = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_Factor>();
            this._response = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Response_ASSEMBLY>();
            this._risk_Log = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntry>();
            this._related_Observation = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRelated_Observation>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Assessment_Common_Risk_ASSEMBLYTitle Title {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Assessment_Common_Risk_ASSEMBLYDescription Description {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("statement")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Assessment_Common_Risk_ASSEMBLYStatement Statement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("status")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Status {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("origin")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> Origin {
            get {
                return this._origin;
            }
            private set {
                this._origin = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool OriginSpecified {
            get {
                return (this.Origin.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("threat-id")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Threat_Id_FIELD> Threat_Id {
            get {
                return this._threat_Id;
            }
            private set {
                this._threat_Id = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Threat_IdSpecified {
            get {
                return (this.Threat_Id.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("characterization")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Characterization_ASSEMBLY> Characterization {
            get {
                return this._characterization;
            }
            private set {
                this._characterization = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool CharacterizationSpecified {
            get {
                return (this.Characterization.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mitigating-factor")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_Factor> Mitigating_Factor {
            get {
                return this._mitigating_Factor;
            }
            private set {
                this._mitigating_Factor = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Mitigating_FactorSpecified {
            get {
                return (this.Mitigating_Factor.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deadline", DataType="dateTime")]
        public System.DateTime Deadline {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool DeadlineSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("response")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Response_ASSEMBLY> Response {
            get {
                return this._response;
            }
            private set {
                this._response = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool ResponseSpecified {
            get {
                return (this.Response.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("risk-log")]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntry> Risk_Log {
            get {
                return this._risk_Log;
            }
            private set {
                this._risk_Log = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Risk_LogSpecified {
            get {
                return (this.Risk_Log.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("related-observation")]
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRelated_Observation> Related_Observation {
            get {
                return this._related_Observation;
            }
            private set {
                this._related_Observation = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Related_ObservationSpecified {
            get {
                return (this.Related_Observation.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute("Risk Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Uuid {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Risk Title")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Risk_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLYTitle : MarkupLineDatatype {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Risk Description")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Risk_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLYDescription : MarkupMultilineDatatype {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Risk Statement")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Risk_ASSEMBLYStatement", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLYStatement : MarkupMultilineDatatype {
    }
}

#pragma warning restore CS1591
