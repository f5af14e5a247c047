using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_0_0_complete_schema {
    [Serializable]
    [Description("Assessment Log Entry")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ar_Result_ASSEMBLYAssessment_LogEntry", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class Oscal_Ar_Result_ASSEMBLYAssessment_LogEntry {
        [XmlIgnore]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [XmlIgnore]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [XmlIgnore]
        private Collection<Oscal_Assessment_Common_Logged_By_ASSEMBLY> _logged_By;

        [XmlIgnore]
        private Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY> _related_Task;

        [XmlElement("title")]
        public Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryTitle Title { get; set; }

        [XmlElement("description")]
        public Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryDescription Description { get; set; }

        [Required]
        [XmlElement("start", DataType = "dateTime")]
        public DateTime Start { get; set; }

        [XmlElement("end", DataType = "dateTime")]
        public DateTime End { get; set; }

        [XmlIgnore]
        public bool EndSpecified { get; set; }

        [XmlElement("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get => _prop;
            private set => _prop = value;
        }

        [XmlIgnore]
        public bool PropSpecified => Prop.Count != 0;

        public Oscal_Ar_Result_ASSEMBLYAssessment_LogEntry() {
            _prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _logged_By = new Collection<Oscal_Assessment_Common_Logged_By_ASSEMBLY>();
            _related_Task = new Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY>();
        }

        [XmlElement("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get => _link;
            private set => _link = value;
        }

        [XmlIgnore]
        public bool LinkSpecified => Link.Count != 0;

        [XmlElement("logged-by")]
        public Collection<Oscal_Assessment_Common_Logged_By_ASSEMBLY> Logged_By {
            get => _logged_By;
            private set => _logged_By = value;
        }

        [XmlIgnore]
        public bool Logged_BySpecified => Logged_By.Count != 0;

        [XmlElement("related-task")]
        public Collection<Oscal_Assessment_Common_Related_Task_ASSEMBLY> Related_Task {
            get => _related_Task;
            private set => _related_Task = value;
        }

        [XmlIgnore]
        public bool Related_TaskSpecified => Related_Task.Count != 0;

        [Description("Remarks")]
        [XmlElement("remarks")]
        public Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryRemarks Remarks { get; set; }

        [Description("Assessment Log Entry Universally Unique Identifier")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required]
        [XmlAttribute("uuid")]
        public string Uuid { get; set; }
    }

    [Serializable]
    [Description("Action Title")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryTitle : MarkupLineDatatype {
        public Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryTitle() {
        }
    }

    [Serializable]
    [Description("Action Description")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryDescription", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryDescription : MarkupMultilineDatatype {
        public Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryDescription() {
        }
    }

    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryRemarks", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        [XmlIgnore]
        private Collection<InlineMarkupType> _h1;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h2;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h3;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h4;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h5;

        [XmlIgnore]
        private Collection<InlineMarkupType> _h6;

        [XmlIgnore]
        private Collection<ListType> _ul;

        [XmlIgnore]
        private Collection<OrderedListType> _ol;

        [XmlIgnore]
        private Collection<PreformattedType> _pre;

        [XmlIgnore]
        private Collection<object> _hr;

        [XmlIgnore]
        private Collection<BlockQuoteType> _blockquote;

        [XmlIgnore]
        private Collection<InlineMarkupType> _p;

        [XmlIgnore]
        private Collection<TableType> _table;

        [XmlIgnore]
        private Collection<ImageType> _img;

        [XmlElement("h1")]
        public Collection<InlineMarkupType> H1 {
            get => _h1;
            private set => _h1 = value;
        }

        [XmlIgnore]
        public bool H1Specified => H1.Count != 0;

        public Oscal_Ar_Result_ASSEMBLYAssessment_LogEntryRemarks() {
            _h1 = new Collection<InlineMarkupType>();
            _h2 = new Collection<InlineMarkupType>();
            _h3 = new Collection<InlineMarkupType>();
            _h4 = new Collection<InlineMarkupType>();
            _h5 = new Collection<InlineMarkupType>();
            _h6 = new Collection<InlineMarkupType>();
            _ul = new Collection<ListType>();
            _ol = new Collection<OrderedListType>();
            _pre = new Collection<PreformattedType>();
            _hr = new Collection<object>();
            _blockquote = new Collection<BlockQuoteType>();
            _p = new Collection<InlineMarkupType>();
            _table = new Collection<TableType>();
            _img = new Collection<ImageType>();
        }

        [XmlElement("h2")]
        public Collection<InlineMarkupType> H2 {
            get => _h2;
            private set => _h2 = value;
        }

        [XmlIgnore]
        public bool H2Specified => H2.Count != 0;

        [XmlElement("h3")]
        public Collection<InlineMarkupType> H3 {
            get => _h3;
            private set => _h3 = value;
        }

        [XmlIgnore]
        public bool H3Specified => H3.Count != 0;

        [XmlElement("h4")]
        public Collection<InlineMarkupType> H4 {
            get => _h4;
            private set => _h4 = value;
        }

        [XmlIgnore]
        public bool H4Specified => H4.Count != 0;

        [XmlElement("h5")]
        public Collection<InlineMarkupType> H5 {
            get => _h5;
            private set => _h5 = value;
        }

        [XmlIgnore]
        public bool H5Specified => H5.Count != 0;

        [XmlElement("h6")]
        public Collection<InlineMarkupType> H6 {
            get => _h6;
            private set => _h6 = value;
        }

        [XmlIgnore]
        public bool H6Specified => H6.Count != 0;

        [XmlElement("ul")]
        public Collection<ListType> Ul {
            get => _ul;
            private set => _ul = value;
        }

        [XmlIgnore]
        public bool UlSpecified => Ul.Count != 0;

        [XmlElement("ol")]
        public Collection<OrderedListType> Ol {
            get => _ol;
            private set => _ol = value;
        }

        [XmlIgnore]
        public bool OlSpecified => Ol.Count != 0;

        [XmlElement("pre")]
        public Collection<PreformattedType> Pre {
            get => _pre;
            private set => _pre = value;
        }

        [XmlIgnore]
        public bool PreSpecified => Pre.Count != 0;

        [XmlElement("hr")]
        public Collection<object> Hr {
            get => _hr;
            private set => _hr = value;
        }

        [XmlIgnore]
        public bool HrSpecified => Hr.Count != 0;

        [XmlElement("blockquote")]
        public Collection<BlockQuoteType> Blockquote {
            get => _blockquote;
            private set => _blockquote = value;
        }

        [XmlIgnore]
        public bool BlockquoteSpecified => Blockquote.Count != 0;

        [XmlElement("p")]
        public Collection<InlineMarkupType> P {
            get => _p;
            private set => _p = value;
        }

        [XmlIgnore]
        public bool PSpecified => P.Count != 0;

        [XmlElement("table")]
        public Collection<TableType> Table {
            get => _table;
            private set => _table = value;
        }

        [XmlIgnore]
        public bool TableSpecified => Table.Count != 0;

        [XmlElement("img")]
        public Collection<ImageType> Img {
            get => _img;
            private set => _img = value;
        }

        [XmlIgnore]
        public bool ImgSpecified => Img.Count != 0;
    }

    [Serializable]
    [Description("Finding")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("oscal-ar-finding-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class Oscal_Ar_Finding_ASSEMBLY {
        [XmlIgnore]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [XmlIgnore]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [XmlIgnore]
        private Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> _origin;

        [XmlIgnore]
        private Collection<Oscal_Ar_Finding_ASSEMBLYRelated_Observation> _related_Observation;

        [XmlIgnore]
        private Collection<Oscal_Ar_Finding_ASSEMBLYAssociated_Risk> _associated_Risk;

        [Required]
        [XmlElement("title")]
        public Oscal_Ar_Finding_ASSEMBLYTitle Title { get; set; }

        [Required]
        [XmlElement("description")]
        public Oscal_Ar_Finding_ASSEMBLYDescription Description { get; set; }

        [XmlElement("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get => _prop;
            private set => _prop = value;
        }

        [XmlIgnore]
        public bool PropSpecified => Prop.Count != 0;

        public Oscal_Ar_Finding_ASSEMBLY() {
            _prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _origin = new Collection<Oscal_Assessment_Common_Origin_ASSEMBLY>();
            _related_Observation = new Collection<Oscal_Ar_Finding_ASSEMBLYRelated_Observation>();
            _associated_Risk = new Collection<Oscal_Ar_Finding_ASSEMBLYAssociated_Risk>();
        }

        [XmlElement("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get => _link;
            private set => _link = value;
        }

        [XmlIgnore]
        public bool LinkSpecified => Link.Count != 0;

        [XmlElement("origin")]
        public Collection<Oscal_Assessment_Common_Origin_ASSEMBLY> Origin {
            get => _origin;
            private set => _origin = value;
        }

        [XmlIgnore]
        public bool OriginSpecified => Origin.Count != 0;

        [Required]
        [XmlElement("target")]
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLY Target { get; set; }

        [XmlElement("implementation-statement-uuid")]
        public string Implementation_Statement_Uuid { get; set; }

        [XmlElement("related-observation")]
        public Collection<Oscal_Ar_Finding_ASSEMBLYRelated_Observation> Related_Observation {
            get => _related_Observation;
            private set => _related_Observation = value;
        }

        [XmlIgnore]
        public bool Related_ObservationSpecified => Related_Observation.Count != 0;

        [XmlElement("associated-risk")]
        public Collection<Oscal_Ar_Finding_ASSEMBLYAssociated_Risk> Associated_Risk {
            get => _associated_Risk;
            private set => _associated_Risk = value;
        }

        [XmlIgnore]
        public bool Associated_RiskSpecified => Associated_Risk.Count != 0;

        [Description("Remarks")]
        [XmlElement("remarks")]
        public Oscal_Ar_Finding_ASSEMBLYRemarks Remarks { get; set; }

        [Description("Finding Universally Unique Identifier")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required]
        [XmlAttribute("uuid")]
        public string Uuid { get; set; }
    }

    [Serializable]
    [Description("Finding Title")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ar_Finding_ASSEMBLYTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class Oscal_Ar_Finding_ASSEMBLYTitle : MarkupLineDatatype {
        public Oscal_Ar_Finding_ASSEMBLYTitle() {
        }
    }

    [Serializable]
    [Description("Finding Description")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ar_Finding_ASSEMBLYDescription", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class Oscal_Ar_Finding_ASSEMBLYDescription : MarkupMultilineDatatype {
        public Oscal_Ar_Finding_ASSEMBLYDescription() {
        }
    }

    [Serializable]
    [Description("Related Observation")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ar_Finding_ASSEMBLYRelated_Observation", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class Oscal_Ar_Finding_ASSEMBLYRelated_Observation {
        [Description("Observation Universally Unique Identifier Reference")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required]
        [XmlAttribute("observation-uuid")]
        public string Observation_Uuid { get; set; }

        public Oscal_Ar_Finding_ASSEMBLYRelated_Observation() {
        }
    }

    [Serializable]
    [Description("Associated Risk")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ar_Finding_ASSEMBLYAssociated_Risk", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class Oscal_Ar_Finding_ASSEMBLYAssociated_Risk {
        [Description("Risk Universally Unique Identifier Reference")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [Required]
        [XmlAttribute("risk-uuid")]
        public string Risk_Uuid { get; set; }

        public Oscal_Ar_Finding_ASSEMBLYAssociated_Risk() {
        }
    }
}
