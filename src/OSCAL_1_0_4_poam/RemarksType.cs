using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace OSCAL_1_0_4_poam
{
    #region Complex Type: Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceRemarks
    [SerializableAttribute]
    [XmlType("Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceRemarks", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceRemarks : IBlockElementGroup {
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h1;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h2;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h3;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h4;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h5;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h6;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _p;
        
        [XmlIgnoreAttribute()]
        private Collection<ListType> _ul;
        
        [XmlIgnoreAttribute()]
        private Collection<ListType> _ol;
        
        [XmlIgnoreAttribute()]
        private Collection<PreformattedType> _pre;
        
        [XmlIgnoreAttribute()]
        private Collection<TableType> _table;
        
        [XmlElement("h1")]
        public Collection<BlockElementType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        
        public Oscal_Assessment_Common_Observation_ASSEMBLYRelevant_EvidenceRemarks() {
            this._h1 = new Collection<BlockElementType>();
            this._h2 = new Collection<BlockElementType>();
            this._h3 = new Collection<BlockElementType>();
            this._h4 = new Collection<BlockElementType>();
            this._h5 = new Collection<BlockElementType>();
            this._h6 = new Collection<BlockElementType>();
            this._p = new Collection<BlockElementType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<ListType>();
            this._pre = new Collection<PreformattedType>();
            this._table = new Collection<TableType>();
        }
        
        [XmlElement("h2")]
        public Collection<BlockElementType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        [XmlElement("h3")]
        public Collection<BlockElementType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        [XmlElement("h4")]
        public Collection<BlockElementType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        [XmlElement("h5")]
        public Collection<BlockElementType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        [XmlElement("h6")]
        public Collection<BlockElementType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        [XmlElement("p")]
        public Collection<BlockElementType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        [XmlElement("ul")]
        public Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        [XmlElement("ol")]
        public Collection<ListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        [XmlElement("pre")]
        public Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        [XmlElement("table")]
        public Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
    }
    #endregion
    
    #region Complex Type: Oscal_Assessment_Common_Observation_ASSEMBLYRemarks
    [SerializableAttribute]
    [XmlType("Oscal_Assessment_Common_Observation_ASSEMBLYRemarks", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Oscal_Assessment_Common_Observation_ASSEMBLYRemarks : IBlockElementGroup {
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h1;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h2;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h3;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h4;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h5;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h6;
        
        [XmlIgnoreAttribute()]
        private Collection<BlockElementType> _p;
        
        [XmlIgnoreAttribute()]
        private Collection<ListType> _ul;
        
        [XmlIgnoreAttribute()]
        private Collection<ListType> _ol;
        
        [XmlIgnoreAttribute()]
        private Collection<PreformattedType> _pre;
        
        [XmlIgnoreAttribute()]
        private Collection<TableType> _table;
        
        [XmlElement("h1")]
        public Collection<BlockElementType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        
        public Oscal_Assessment_Common_Observation_ASSEMBLYRemarks() {
            this._h1 = new Collection<BlockElementType>();
            this._h2 = new Collection<BlockElementType>();
            this._h3 = new Collection<BlockElementType>();
            this._h4 = new Collection<BlockElementType>();
            this._h5 = new Collection<BlockElementType>();
            this._h6 = new Collection<BlockElementType>();
            this._p = new Collection<BlockElementType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<ListType>();
            this._pre = new Collection<PreformattedType>();
            this._table = new Collection<TableType>();
        }
        
        [XmlElement("h2")]
        public Collection<BlockElementType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        
        [XmlElement("h3")]
        public Collection<BlockElementType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        
        [XmlElement("h4")]
        public Collection<BlockElementType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        
        [XmlElement("h5")]
        public Collection<BlockElementType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        [XmlElement("h6")]
        public Collection<BlockElementType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        [XmlElement("p")]
        public Collection<BlockElementType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        [XmlElement("ul")]
        public Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        [XmlElement("ol")]
        public Collection<ListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        [XmlElement("pre")]
        public Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        [XmlElement("table")]
        public Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
    }
    #endregion
    
    #region Complex Type: oscal-assessment-common-risk-ASSEMBLY
    /// <summary>
    /// A risk and information related to the risk.
    /// </summary>
    [SerializableAttribute]
    [XmlType("oscal-assessment-common-risk-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute("Identified Risk")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLY {
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> _origin;
        
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Assessment_Common_Threat_Id_FIELD> _threat_Id;
        
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Assessment_Common_Characterization_ASSEMBLY> _characterization;
        
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_Factor> _mitigating_Factor;
        
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Assessment_Common_Response_ASSEMBLY> _response;
        
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntry> _risk_Log;
        
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRelated_Observation> _related_Observation;
        
        /// <summary>
        /// An inline title or name for the risk.
        /// </summary>
        [XmlElement("title")]
        [RequiredAttribute()]
        public Oscal_Assessment_Common_Risk_ASSEMBLYTitle Title {
            get;
            set;
        }
        
        /// <summary>
        /// A human-readable summary of the identified risk, to include a statement of how the risk impacts the system.
        /// </summary>
        [XmlElement("description")]
        [RequiredAttribute()]
        public Oscal_Assessment_Common_Risk_ASSEMBLYDescription Description {
            get;
            set;
        }
        
        /// <summary>
        /// An extended description which describes in greater detail how this risk may manifest from the perspectives of confidentiality, integrity, or availability.
        /// </summary>
        [XmlElement("statement")]
        [RequiredAttribute()]
        public Oscal_Assessment_Common_Risk_ASSEMBLYStatement Statement {
            get;
            set;
        }
        
        [XmlElement("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        public Oscal_Assessment_Common_Risk_ASSEMBLY() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._origin = new Collection<Oscal_Assessment_Common_Origin_ASSEMBLY>();
            this._threat_Id = new Collection<Oscal_Assessment_Common_Threat_Id_FIELD>();
            this._characterization = new Collection<Oscal_Assessment_Common_Characterization_ASSEMBLY>();
            this._mitigating_Factor = new Collection<Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_Factor>();
            this._response = new Collection<Oscal_Assessment_Common_Response_ASSEMBLY>();
            this._risk_Log = new Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntry>();
            this._related_Observation = new Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRelated_Observation>();
        }
        
        [XmlElement("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        [XmlElement("status")]
        [RequiredAttribute()]
        public string Status {
            get;
            set;
        }
        
        [XmlElement("origin")]
        public Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> Origin {
            get {
                return this._origin;
            }
            private set {
                this._origin = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool OriginSpecified {
            get {
                return (this.Origin.Count != 0);
            }
        }
        
        /// <summary>
        /// An identifier for a specific threat for which this risk is an instance.
        /// </summary>
        [XmlElement("threat-id")]
        public Collection<Oscal_Assessment_Common_Threat_Id_FIELD> Threat_Id {
            get {
                return this._threat_Id;
            }
            private set {
                this._threat_Id = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool Threat_IdSpecified {
            get {
                return (this.Threat_Id.Count != 0);
            }
        }
        
        /// <summary>
        /// Supports sentinel capabilities, or other processing and reporting capabilities, by allowing a full characterization of this discovered risk expressed in terms of multiple, potentially independent, facets. Each facet provides a characterization according to a related system and taxonomy. For example, CVSS, CVE, and CCE provide a rich characterization of a vulnerability. Any digest or authoritative characterization of risk in terms of its effect on confidentiality, integrity, or availability can also be provided. Such facets may be used by sentinel capabilities or other applications to better assess the nature of the risk, and are not intended to be directly end-user consumable.
        /// </summary>
        [XmlElement("characterization")]
        public Collection<Oscal_Assessment_Common_Characterization_ASSEMBLY> Characterization {
            get {
                return this._characterization;
            }
            private set {
                this._characterization = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool CharacterizationSpecified {
            get {
                return (this.Characterization.Count != 0);
            }
        }
        
        /// <summary>
        /// One or more potential mitigations for a risk.
        /// </summary>
        [XmlElement("mitigating-factor")]
        public Collection<Oscal_Assessment_Common_Risk_ASSEMBLYMitigating_Factor> Mitigating_Factor {
            get {
                return this._mitigating_Factor;
            }
            private set {
                this._mitigating_Factor = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool Mitigating_FactorSpecified {
            get {
                return (this.Mitigating_Factor.Count != 0);
            }
        }
        
        /// <summary>
        /// The date/time by which the risk must be resolved.
        /// </summary>
        [XmlElement("deadline", DataType = "dateTime")]
        public System.DateTime Deadline {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool DeadlineSpecified {
            get; set;
        }
        
        /// <summary>
        /// Proposed remediation describing a response to the identified risk.
        /// </summary>
        [XmlElement("response")]
        public Collection<Oscal_Assessment_Common_Response_ASSEMBLY> Response {
            get {
                return this._response;
            }
            private set {
                this._response = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ResponseSpecified {
            get {
                return (this.Response.Count != 0);
            }
        }
        
        /// <summary>
        /// A log of all risk-related tasks taken.
        /// </summary>
        [XmlArray("risk-log")]
        [XmlArrayItem("entry", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
        public Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRisk_LogEntry> Risk_Log {
            get {
                return this._risk_Log;
            }
            private set {
                this._risk_Log = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool Risk_LogSpecified {
            get {
                return (this.Risk_Log.Count != 0);
            }
        }
        
        /// <summary>
        /// Identifies one or more assessment observations relevant to this risk instance.
        /// </summary>
        [XmlElement("related-observation")]
        public Collection<Oscal_Assessment_Common_Risk_ASSEMBLYRelated_Observation> Related_Observation {
            get {
                return this._related_Observation;
            }
            private set {
                this._related_Observation = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool Related_ObservationSpecified {
            get {
                return (this.Related_Observation.Count != 0);
            }
        }
        
        /// <summary>
        /// A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this risk instance.
        /// </summary>
        [XmlAttribute("uuid")]
        [DescriptionAttribute("Risk Universally Unique Identifier")]
        [RequiredAttribute()]
        public string Uuid {
            get;
            set;
        }
    }
    #endregion
    
    #region Complex Type: Oscal_Assessment_Common_Risk_ASSEMBLYTitle
    /// <summary>
    /// Extends MarkupLineType
    /// </summary>
    [SerializableAttribute]
    [XmlType("Oscal_Assessment_Common_Risk_ASSEMBLYTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute("Risk Title")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLYTitle : MarkupLineType {
    }
    #endregion
    
    #region Complex Type: Oscal_Assessment_Common_Risk_ASSEMBLYDescription
    /// <summary>
    /// Extends MarkupMultilineType
    /// </summary>
    [SerializableAttribute]
    [XmlType("Oscal_Assessment_Common_Risk_ASSEMBLYDescription", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute("Risk Description")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLYDescription : MarkupMultilineType {
    }
    #endregion
    
    #region Complex Type: Oscal_Assessment_Common_Risk_ASSEMBLYStatement
    /// <summary>
    /// Extends MarkupMultilineType
    /// </summary>
    [SerializableAttribute]
    [XmlType("Oscal_Assessment_Common_Risk_ASSEMBLYStatement", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute("Risk Statement")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Oscal_Assessment_Common_Risk_ASSEMBLYStatement : MarkupMultilineType {
    }
    #endregion
    
    #region Complex Type: oscal-assessment-common-threat-id-FIELD
    /// <summary>
    /// Extends string
    /// </summary>
    [SerializableAttribute]
    [XmlType("oscal-assessment-common-threat-id-FIELD", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute("Threat ID")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Oscal_Assessment_Common_Threat_Id_FIELD {
        /// <summary>
        /// The value of the XML element, attribute, or simple type.
        /// </summary>
        [XmlText()]
        public string Value {
            get;
            set;
        }
        
        [XmlAttribute("system")]
        [DescriptionAttribute("Threat Type Identification System")]
        [RequiredAttribute()]
        public string System {
            get;
            set;
        }
        
        [XmlAttribute("href")]
        [DescriptionAttribute("Threat Information Resource Reference")]
        public string Href {
            get;
            set;
        }
    }
    #endregion
    
    #region Complex Type: oscal-assessment-common-characterization-ASSEMBLY
    /// <summary>
    /// Supports sentinel capabilities, or other processing and reporting capabilities, by allowing a full characterization of this discovered risk expressed in terms of multiple, potentially independent, facets. Each facet provides a characterization according to a related system and taxonomy. For example, CVSS, CVE, and CCE provide a rich characterization of a vulnerability. Any digest or authoritative characterization of risk in terms of its effect on confidentiality, integrity, or availability can also be provided. Such facets may be used by sentinel capabilities or other applications to better assess the nature of the risk, and are not intended to be directly end-user consumable. In contrast, the statement, and remarks on the risk may be directly consumed by end-users and authorizing officials.
    /// </summary>
    [SerializableAttribute]
    [XmlType("oscal-assessment-common-characterization-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DescriptionAttribute("Characterization")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Oscal_Assessment_Common_Characterization_ASSEMBLY {
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Assessment_Common_Characterization_ASSEMBLYFacet> _facet;
        
        [XmlElement("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        public Oscal_Assessment_Common_Characterization_ASSEMBLY() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._facet = new Collection<Oscal_Assessment_Common_Characterization_ASSEMBLYFacet>();
        }
        
        [XmlElement("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
        
        /// <summary>
        /// This assembly captures the source of this facet and characterization of the risk described by this facet within the source's system.
        /// </summary>
        [XmlElement("origin")]
        [RequiredAttribute()]
        public Oscal_Assessment_Common_Origin_ASSEMBLY Origin {
            get;
            set;
        }
        
        /// <summary>
        /// This assembly captures the specific properties of the facet.
        /// </summary>
        [XmlElement("facet")]
        [RequiredAttribute()]
        public Collection<Oscal_Assessment_Common_Characterization_ASSEMBLYFacet> Facet {
            get {
                return this._facet;
            }
            private set {
                this._facet = value;
            }
        }
    }
    #endregion
    
    #region Complex Type: Oscal_Assessment_Common_Characterization_ASSEMBLYFacet
    /// <summary>
    /// This assembly captures the specific properties of the facet.
    /// </summary>
    [SerializableAttribute]
    [XmlType("Oscal_Assessment_Common_Characterization_ASSEMBLYFacet", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [DescriptionAttribute("Facet")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Oscal_Assessment_Common_Characterization_ASSEMBLYFacet {
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [XmlElement("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        public Oscal_Assessment_Common_Characterization_ASSEMBLYFacet() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
        
        [XmlElement("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }

        
        /// <summary>
        /// Additional commentary on the specific assertion.
        /// </summary>
        [XmlElement("remarks")]
        [DescriptionAttribute("Remarks")]
        public Oscal_Assessment_Common_Characterization_ASSEMBLYFacetRemarks Remarks {
            get;
            set;
        }
        
        /// <summary>
        /// The name of the facet.
        /// </summary>
        [XmlAttribute("name")]
        [DescriptionAttribute("Facet Name")]
        [RequiredAttribute()]
        public string Name {
            get;
            set;
        }
        
        /// <summary>
        /// An absolute URI that identifies the source of the taxonomy, controlled namespace, or schema from which the name and value are derived.
        /// </summary>
        [XmlAttribute("system")]
        [DescriptionAttribute("Naming System")]
        [RequiredAttribute()]
        public string System {
            get;
            set;
        }
        
        /// <summary>
        /// A taxonomized assertion or characterization regarding the risk being addressed.
        /// </summary>
        [XmlAttribute("value")]
        [DescriptionAttribute("Facet Value")]
        [RequiredAttribute()]
        public string Value {
            get;
            set;
        }
    }
    #endregion
}
