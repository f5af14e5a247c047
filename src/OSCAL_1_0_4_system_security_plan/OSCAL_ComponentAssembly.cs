using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_0_4_system_security_plan
{

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType("Oscal_Implementation_Common_System_Component_ASSEMBLYTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Component Title")]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLYTitle : MarkupLineDatatype
    {
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType("Oscal_Implementation_Common_System_Component_ASSEMBLYDescription", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Component Description")]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLYDescription : MarkupMultilineDatatype
    {
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType("Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Purpose")]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose : MarkupLineDatatype
    {
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType("Oscal_Implementation_Common_System_Component_ASSEMBLYStatus", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    [Description("Status")]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLYStatus
    {
        [XmlElement("remarks")]
        [Description("Remarks")]
        public Oscal_Implementation_Common_System_Component_ASSEMBLYStatusRemarks Remarks { get; set; }

        [Required]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [XmlAttribute("state")]
        [Description("State")]
        public string State { get; set; }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType("Oscal_Implementation_Common_System_Component_ASSEMBLYStatusRemarks", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    public class Oscal_Implementation_Common_System_Component_ASSEMBLYStatusRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1
        {
            get { return _h1; }
            private set { _h1 = value; }
        }

        [XmlIgnore]
        public bool H1Specified
        {
            get { return H1.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2
        {
            get { return _h2; }
            private set { _h2 = value; }
        }

        [XmlIgnore]
        public bool H2Specified
        {
            get { return H2.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3
        {
            get { return _h3; }
            private set { _h3 = value; }
        }

        [XmlIgnore]
        public bool H3Specified
        {
            get { return H3.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4
        {
            get { return _h4; }
            private set { _h4 = value; }
        }

        [XmlIgnore]
        public bool H4Specified
        {
            get { return H4.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5
        {
            get { return _h5; }
            private set { _h5 = value; }
        }

        [XmlIgnore]
        public bool H5Specified
        {
            get { return H5.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6
        {
            get { return _h6; }
            private set { _h6 = value; }
        }

        [XmlIgnore]
        public bool H6Specified
        {
            get { return H6.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<ListType> _ul = new System.Collections.ObjectModel.Collection<ListType>();

        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul
        {
            get { return _ul; }
            private set { _ul = value; }
        }

        [XmlIgnore]
        public bool UlSpecified
        {
            get { return Ul.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol = new System.Collections.ObjectModel.Collection<OrderedListType>();

        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol
        {
            get { return _ol; }
            private set { _ol = value; }
        }

        [XmlIgnore]
        public bool OlSpecified
        {
            get { return Ol.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre = new System.Collections.ObjectModel.Collection<PreformattedType>();

        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre
        {
            get { return _pre; }
            private set { _pre = value; }
        }

        [XmlIgnore]
        public bool PreSpecified
        {
            get { return Pre.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<object> _hr = new System.Collections.ObjectModel.Collection<object>();

        [XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr
        {
            get { return _hr; }
            private set { _hr = value; }
        }

        [XmlIgnore]
        public bool HrSpecified
        {
            get { return Hr.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();

        [XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote
        {
            get { return _blockquote; }
            private set { _blockquote = value; }
        }

        [XmlIgnore]
        public bool BlockquoteSpecified
        {
            get { return Blockquote.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P
        {
            get { return _p; }
            private set { _p = value; }
        }

        [XmlIgnore]
        public bool PSpecified
        {
            get { return P.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<TableType> _table = new System.Collections.ObjectModel.Collection<TableType>();

        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table
        {
            get { return _table; }
            private set { _table = value; }
        }

        [XmlIgnore]
        public bool TableSpecified
        {
            get { return Table.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<ImageType> _img = new System.Collections.ObjectModel.Collection<ImageType>();

        [XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img
        {
            get { return _img; }
            private set { _img = value; }
        }

        [XmlIgnore]
        public bool ImgSpecified
        {
            get { return Img.Count != 0; }
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType("oscal-metadata-responsible-role-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Responsible Role")]
    public class Oscal_Metadata_Responsible_Role_ASSEMBLY
    {
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();

        [XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            get { return _prop; }
            private set { _prop = value; }
        }

        [XmlIgnore]
        public bool PropSpecified
        {
            get { return Prop.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();

        [XmlElement("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
            get { return _link; }
            private set { _link = value; }
        }

        [XmlIgnore]
        public bool LinkSpecified
        {
            get { return Link.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<string> _party_Uuid = new System.Collections.ObjectModel.Collection<string>();

        [XmlElement("party-uuid")]
        public System.Collections.ObjectModel.Collection<string> Party_Uuid
        {
            get { return _party_Uuid; }
            private set { _party_Uuid = value; }
        }

        [XmlIgnore]
        public bool Party_UuidSpecified
        {
            get { return Party_Uuid.Count != 0; }
        }

        [XmlElement("remarks")]
        [Description("Remarks")]
        public Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks Remarks { get; set; }

        [Required]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [XmlAttribute("role-id")]
        [Description("Responsible Role ID")]
        public string Role_Id { get; set; }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType("Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
    public class Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H1
        {
            get { return _h1; }
            private set { _h1 = value; }
        }

        [XmlIgnore]
        public bool H1Specified
        {
            get { return H1.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H2
        {
            get { return _h2; }
            private set { _h2 = value; }
        }

        [XmlIgnore]
        public bool H2Specified
        {
            get { return H2.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H3
        {
            get { return _h3; }
            private set { _h3 = value; }
        }

        [XmlIgnore]
        public bool H3Specified
        {
            get { return H3.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H4
        {
            get { return _h4; }
            private set { _h4 = value; }
        }

        [XmlIgnore]
        public bool H4Specified
        {
            get { return H4.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H5
        {
            get { return _h5; }
            private set { _h5 = value; }
        }

        [XmlIgnore]
        public bool H5Specified
        {
            get { return H5.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> H6
        {
            get { return _h6; }
            private set { _h6 = value; }
        }

        [XmlIgnore]
        public bool H6Specified
        {
            get { return H6.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<ListType> _ul = new System.Collections.ObjectModel.Collection<ListType>();

        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul
        {
            get { return _ul; }
            private set { _ul = value; }
        }

        [XmlIgnore]
        public bool UlSpecified
        {
            get { return Ul.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<OrderedListType> _ol = new System.Collections.ObjectModel.Collection<OrderedListType>();

        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<OrderedListType> Ol
        {
            get { return _ol; }
            private set { _ol = value; }
        }

        [XmlIgnore]
        public bool OlSpecified
        {
            get { return Ol.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre = new System.Collections.ObjectModel.Collection<PreformattedType>();

        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre
        {
            get { return _pre; }
            private set { _pre = value; }
        }

        [XmlIgnore]
        public bool PreSpecified
        {
            get { return Pre.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<object> _hr = new System.Collections.ObjectModel.Collection<object>();

        [XmlElement("hr")]
        public System.Collections.ObjectModel.Collection<object> Hr
        {
            get { return _hr; }
            private set { _hr = value; }
        }

        [XmlIgnore]
        public bool HrSpecified
        {
            get { return Hr.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();

        [XmlElement("blockquote")]
        public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote
        {
            get { return _blockquote; }
            private set { _blockquote = value; }
        }

        [XmlIgnore]
        public bool BlockquoteSpecified
        {
            get { return Blockquote.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<InlineMarkupType> _p = new System.Collections.ObjectModel.Collection<InlineMarkupType>();

        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<InlineMarkupType> P
        {
            get { return _p; }
            private set { _p = value; }
        }

        [XmlIgnore]
        public bool PSpecified
        {
            get { return P.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<TableType> _table = new System.Collections.ObjectModel.Collection<TableType>();

        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table
        {
            get { return _table; }
            private set { _table = value; }
        }

        [XmlIgnore]
        public bool TableSpecified
        {
            get { return Table.Count != 0; }
        }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<ImageType> _img = new System.Collections.ObjectModel.Collection<ImageType>();

        [XmlElement("img")]
        public System.Collections.ObjectModel.Collection<ImageType> Img
        {
            get { return _img; }
            private set { _img = value; }
        }

        [XmlIgnore]
        public bool ImgSpecified
        {
            get { return Img.Count != 0; }
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType("oscal-implementation-common-protocol-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Service Protocol Information")]
    public class Oscal_Implementation_Common_Protocol_ASSEMBLY
    {
        [XmlElement("title")]
        public Oscal_Implementation_Common_Protocol_ASSEMBLYTitle Title { get; set; }

        [XmlIgnore]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Port_Range_ASSEMBLY> _port_Range = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Port_Range_ASSEMBLY>();

        [XmlElement("port-range")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Port_Range_ASSEMBLY> Port_Range
        {
            get { return _port_Range; }
            private set { _port_Range = value; }
        }

        [XmlIgnore]
        public bool Port_RangeSpecified
        {
            get { return Port_Range.Count != 0; }
        }

        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [XmlAttribute("uuid")]
        [Description("Service Protocol Information Universally Unique Identifier")]
        public string Uuid { get; set; }

        [Required]
        [RegularExpression("\\S(.*\\S)?")]
        [XmlAttribute("name")]
        [Description("Protocol Name")]
        public string Name { get; set; }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType("Oscal_Implementation_Common_Protocol_ASSEMBLYTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Protocol Title")]
    public class Oscal_Implementation_Common_Protocol_ASSEMBLYTitle : MarkupLineDatatype
    {
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType("oscal-implementation-common-port-range-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Port Range")]
    public class Oscal_Implementation_Common_Port_Range_ASSEMBLY
    {
        [RegularExpression("\\S(.*\\S)?")]
        [XmlAttribute("start")]
        [Description("Start")]
        public string Start { get; set; }

        [RegularExpression("\\S(.*\\S)?")]
        [XmlAttribute("end")]
        [Description("End")]
        public string End { get; set; }

        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [XmlAttribute("transport")]
        [Description("Transport")]
        public string Transport { get; set; }
    }

}
