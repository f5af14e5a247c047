using System.Xml.Serialization;

namespace OSCAL_1_0_0_complete_schema
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Plan of Action and Milestones (POA&amp;M)
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-poam-plan-of-action-and-milestones-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute("plan-of-action-and-milestones", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.ComponentModel.Description("Plan of Action and Milestones (POA&amp;M)")]
    public class Oscal_Poam_Plan_Of_Action_And_Milestones_ASSEMBLY
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Assessment_Common_Observation_ASSEMBLY> _observation;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Assessment_Common_Risk_ASSEMBLY> _risk;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Poam_Poam_Item_ASSEMBLY> _poam_Item;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> _back_Matter;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("metadata")]
        [Required]
        public Oscal_Metadata_Metadata_ASSEMBLY Metadata { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("import-ssp")]
        public Oscal_Assessment_Common_Import_Ssp_ASSEMBLY Import_Ssp { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("system-id")]
        public Oscal_Implementation_Common_System_Id_FIELD System_Id { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("local-definitions")]
        public Oscal_Poam_Local_Definitions_ASSEMBLY Local_Definitions { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("observation")]
        public Collection<Oscal_Assessment_Common_Observation_ASSEMBLY> Observation {
            get {
                return this._observation;
            }
            private set {
                this._observation = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObservationSpecified {
            get {
                return this.Observation.Count != 0;
            }
        }
        
        public Oscal_Poam_Plan_Of_Action_And_Milestones_ASSEMBLY() {
            this._observation = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Observation_ASSEMBLY>();
            this._risk = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Risk_ASSEMBLY>();
            this._poam_Item = new System.Collections.ObjectModel.Collection<Oscal_Poam_Poam_Item_ASSEMBLY>();
            this._back_Matter = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("risk")]
        public Collection<Oscal_Assessment_Common_Risk_ASSEMBLY> Risk {
            get {
                return this._risk;
            }
            private set {
                this._risk = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RiskSpecified {
            get {
                return this.Risk.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("poam-item")]
        [Required]
        public Collection<Oscal_Poam_Poam_Item_ASSEMBLY> Poam_Item {
            get {
                return this._poam_Item;
            }
            private set {
                this._poam_Item = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray("back-matter")]
        [System.Xml.Serialization.XmlArrayItem("resource", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
        public Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> Back_Matter {
            get {
                return this._back_Matter;
            }
            private set {
                this._back_Matter = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Back_MatterSpecified {
            get {
                return this.Back_Matter.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12" +
            "}")]
        [Required]
        [Description("POA&amp;M Universally Unique Identifier")]
        public string Uuid { get; set; }
    }
}
