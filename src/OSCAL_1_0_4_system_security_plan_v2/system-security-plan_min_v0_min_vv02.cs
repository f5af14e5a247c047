using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_0_4_system_security_plan_v2
{
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Satisfied Control Implementation Responsibility")]
    public partial class Oscal_Ssp_By_Component_ASSEMBLYSatisfied
    {
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;
        [XmlElement("description")]
        [Required()]
        public Oscal_Ssp_By_Component_ASSEMBLYSatisfiedDescription Description { get; set; }
        [XmlElement("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop { get { return _prop; } private set { _prop = value; } }

        [XmlIgnore()]
        public bool PropSpecified { get { return Prop.Count != 0; } }

        public Oscal_Ssp_By_Component_ASSEMBLYSatisfied()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }
        [XmlElement("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link { get { return _link; } private set { _link = value; } }

        [XmlIgnore()]
        public bool LinkSpecified { get { return Link.Count != 0; } }

        [XmlElement("responsible-role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role { get { return _responsible_Role; } private set { _responsible_Role = value; } }

        [XmlIgnore()]
        public bool Responsible_RoleSpecified { get { return Responsible_Role.Count != 0; } }
        [XmlElement("remarks")]
        [Description("Remarks")]
        public Oscal_Ssp_By_Component_ASSEMBLYSatisfiedRemarks Remarks { get; set; }
        [XmlAttribute("uuid")]
        [Required()]
        [Description("Satisfied Universally Unique Identifier")]
        public string Uuid { get; set; }
        [XmlAttribute("responsibility-uuid")]
        [Description("Responsibility UUID")]
        public string Responsibility_Uuid { get; set; }
    }

    /// <summary>
    /// A multi-paragraph description.|||
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = false, Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Satisfied Control Implementation Responsibility Description")]
    public partial class Oscal_Ssp_By_Component_ASSEMBLYSatisfiedDescription : MarkupMultilineType
    {
    }
    /// <summary>
    /// A multi-paragraph description.|These remarks are left over from the original source component definition, and are preserved.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Ssp_By_Component_ASSEMBLYSatisfiedRemarks : IBlockElementGroup
    {
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 { get { return _h1; } private set { _h1 = value; } }

        [XmlIgnore()]
        public bool H1Specified { get { return H1.Count != 0; } }

        public Oscal_Ssp_By_Component_ASSEMBLYSatisfiedRemarks()
        {
            this._h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._p = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<ListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
        }
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 { get { return _h2; } private set { _h2 = value; } }

        [XmlIgnore()]
        public bool H2Specified { get { return H2.Count != 0; } }

        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 { get { return _h3; } private set { _h3 = value; } }

        [XmlIgnore()]
        public bool H3Specified { get { return H3.Count != 0; } }

        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 { get { return _h4; } private set { _h4 = value; } }

        [XmlIgnore()]
        public bool H4Specified { get { return H4.Count != 0; } }

        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 { get { return _h5; } private set { _h5 = value; } }

        [XmlIgnore()]
        public bool H5Specified { get { return H5.Count != 0; } }

        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 { get { return _h6; } private set { _h6 = value; } }

        [XmlIgnore()]
        public bool H6Specified { get { return H6.Count != 0; } }

        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P { get { return _p; } private set { _p = value; } }

        [XmlIgnore()]
        public bool PSpecified { get { return P.Count != 0; } }

        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul { get { return _ul; } private set { _ul = value; } }

        [XmlIgnore()]
        public bool UlSpecified { get { return Ul.Count != 0; } }

        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol { get { return _ol; } private set { _ol = value; } }

        [XmlIgnore()]
        public bool OlSpecified { get { return Ol.Count != 0; } }

        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre { get { return _pre; } private set { _pre = value; } }

        [XmlIgnore()]
        public bool PreSpecified { get { return Pre.Count != 0; } }

        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table { get { return _table; } private set { _table = value; } }

        [XmlIgnore()]
        public bool TableSpecified { get { return Table.Count != 0; } }
    }

    /// <summary>
    /// A multi-paragraph description.|These remarks are left over from the original source component definition, and are preserved.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Ssp_By_Component_ASSEMBLYRemarks : IBlockElementGroup
    {
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 { get { return _h1; } private set { _h1 = value; } }

        [XmlIgnore()]
        public bool H1Specified { get { return H1.Count != 0; } }

        public Oscal_Ssp_By_Component_ASSEMBLYRemarks()
        {
            this._h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._p = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<ListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
        }
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 { get { return _h2; } private set { _h2 = value; } }

        [XmlIgnore()]
        public bool H2Specified { get { return H2.Count != 0; } }

        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 { get { return _h3; } private set { _h3 = value; } }

        [XmlIgnore()]
        public bool H3Specified { get { return H3.Count != 0; } }

        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 { get { return _h4; } private set { _h4 = value; } }

        [XmlIgnore()]
        public bool H4Specified { get { return H4.Count != 0; } }

        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 { get { return _h5; } private set { _h5 = value; } }

        [XmlIgnore()]
        public bool H5Specified { get { return H5.Count != 0; } }

        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 { get { return _h6; } private set { _h6 = value; } }

        [XmlIgnore()]
        public bool H6Specified { get { return H6.Count != 0; } }

        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P { get { return _p; } private set { _p = value; } }

        [XmlIgnore()]
        public bool PSpecified { get { return P.Count != 0; } }

        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul { get { return _ul; } private set { _ul = value; } }

        [XmlIgnore()]
        public bool UlSpecified { get { return Ul.Count != 0; } }

        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol { get { return _ol; } private set { _ol = value; } }

        [XmlIgnore()]
        public bool OlSpecified { get { return Ol.Count != 0; } }

        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre { get { return _pre; } private set { _pre = value; } }

        [XmlIgnore()]
        public bool PreSpecified { get { return Pre.Count != 0; } }

        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table { get { return _table; } private set { _table = value; } }

        [XmlIgnore()]
        public bool TableSpecified { get { return Table.Count != 0; } }
    }

    /// <summary>
    /// A multi-paragraph description.||These remarks are valid for the containing statement.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Ssp_Statement_ASSEMBLYRemarks : IBlockElementGroup
    {
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 { get { return _h1; } private set { _h1 = value; } }

        [XmlIgnore()]
        public bool H1Specified { get { return H1.Count != 0; } }

        public Oscal_Ssp_Statement_ASSEMBLYRemarks()
        {
            this._h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._p = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<ListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
        }
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 { get { return _h2; } private set { _h2 = value; } }

        [XmlIgnore()]
        public bool H2Specified { get { return H2.Count != 0; } }

        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 { get { return _h3; } private set { _h3 = value; } }

        [XmlIgnore()]
        public bool H3Specified { get { return H3.Count != 0; } }

        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 { get { return _h4; } private set { _h4 = value; } }

        [XmlIgnore()]
        public bool H4Specified { get { return H4.Count != 0; } }

        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 { get { return _h5; } private set { _h5 = value; } }

        [XmlIgnore()]
        public bool H5Specified { get { return H5.Count != 0; } }

        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 { get { return _h6; } private set { _h6 = value; } }

        [XmlIgnore()]
        public bool H6Specified { get { return H6.Count != 0; } }

        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P { get { return _p; } private set { _p = value; } }

        [XmlIgnore()]
        public bool PSpecified { get { return P.Count != 0; } }

        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul { get { return _ul; } private set { _ul = value; } }

        [XmlIgnore()]
        public bool UlSpecified { get { return Ul.Count != 0; } }

        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol { get { return _ol; } private set { _ol = value; } }

        [XmlIgnore()]
        public bool OlSpecified { get { return Ol.Count != 0; } }

        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre { get { return _pre; } private set { _pre = value; } }

        [XmlIgnore()]
        public bool PreSpecified { get { return Pre.Count != 0; } }

        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table { get { return _table; } private set { _table = value; } }

        [XmlIgnore()]
        public bool TableSpecified { get { return Table.Count != 0; } }
    }

    /// <summary>
    /// A multi-paragraph description.||This provides an officially supported area to record remarks about this control in the SSP.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Ssp_Implemented_Requirement_ASSEMBLYRemarks : IBlockElementGroup
    {
        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;

        [XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        [XmlElement("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 { get { return _h1; } private set { _h1 = value; } }

        [XmlIgnore()]
        public bool H1Specified { get { return H1.Count != 0; } }

        public Oscal_Ssp_Implemented_Requirement_ASSEMBLYRemarks()
        {
            this._h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._p = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<ListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
        }
        [XmlElement("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 { get { return _h2; } private set { _h2 = value; } }

        [XmlIgnore()]
        public bool H2Specified { get { return H2.Count != 0; } }

        [XmlElement("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 { get { return _h3; } private set { _h3 = value; } }

        [XmlIgnore()]
        public bool H3Specified { get { return H3.Count != 0; } }

        [XmlElement("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 { get { return _h4; } private set { _h4 = value; } }

        [XmlIgnore()]
        public bool H4Specified { get { return H4.Count != 0; } }

        [XmlElement("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 { get { return _h5; } private set { _h5 = value; } }

        [XmlIgnore()]
        public bool H5Specified { get { return H5.Count != 0; } }

        [XmlElement("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 { get { return _h6; } private set { _h6 = value; } }

        [XmlIgnore()]
        public bool H6Specified { get { return H6.Count != 0; } }

        [XmlElement("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P { get { return _p; } private set { _p = value; } }

        [XmlIgnore()]
        public bool PSpecified { get { return P.Count != 0; } }

        [XmlElement("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul { get { return _ul; } private set { _ul = value; } }

        [XmlIgnore()]
        public bool UlSpecified { get { return Ul.Count != 0; } }

        [XmlElement("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol { get { return _ol; } private set { _ol = value; } }

        [XmlIgnore()]
        public bool OlSpecified { get { return Ol.Count != 0; } }

        [XmlElement("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre { get { return _pre; } private set { _pre = value; } }

        [XmlIgnore()]
        public bool PreSpecified { get { return Pre.Count != 0; } }

        [XmlElement("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table { get { return _table; } private set { _table = value; } }

        [XmlIgnore()]
        public bool TableSpecified { get { return Table.Count != 0; } }
    }
}
