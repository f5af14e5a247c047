using System;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace OSCAL_1_0_4_system_security_plan_v2 {
    /// <summary>
    /// Remarks
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Implementation_Common_Inventory_Item_ASSEMBLYRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Implementation_Common_Inventory_Item_ASSEMBLYRemarks : IBlockElementGroup {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        public Oscal_Implementation_Common_Inventory_Item_ASSEMBLYRemarks() {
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
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        /// <summary>
        /// An unordered list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        /// <summary>
        /// An ordered list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        /// <summary>
        /// A block of preformatted text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        /// <summary>
        /// A table.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
    }
    /// <summary>
    /// Remarks
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ssp_System_Implementation_ASSEMBLYRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Ssp_System_Implementation_ASSEMBLYRemarks : IBlockElementGroup {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        public Oscal_Ssp_System_Implementation_ASSEMBLYRemarks() {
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
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        /// <summary>
        /// An unordered list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        /// <summary>
        /// An ordered list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        /// <summary>
        /// A block of preformatted text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        /// <summary>
        /// A table.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
    }
    /// <summary>
    /// Control Implementation
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("oscal-ssp-control-implementation-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Control Implementation")]
    public class Oscal_Ssp_Control_Implementation_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> _set_Parameter;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_Implemented_Requirement_ASSEMBLY> _implemented_Requirement;
        /// <summary>
        /// Control Implementation Description
        /// </summary>
        [Required()]
        [XmlElementAttribute("description")]
        public Oscal_Ssp_Control_Implementation_ASSEMBLYDescription Description {
            get;
            set;
        }
        /// <summary>
        /// Set Parameter Value
        /// </summary>
        [XmlElementAttribute("set-parameter")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> Set_Parameter {
            get {
                return this._set_Parameter;
            }
            private set {
                this._set_Parameter = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Set_ParameterSpecified {
            get {
                return (this.Set_Parameter.Count != 0);
            }
        }
        public Oscal_Ssp_Control_Implementation_ASSEMBLY() {
            this._set_Parameter = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY>();
            this._implemented_Requirement = new System.Collections.ObjectModel.Collection<Oscal_Ssp_Implemented_Requirement_ASSEMBLY>();
        }
        /// <summary>
        /// Control-based Requirement
        /// </summary>
        [Required()]
        [XmlElementAttribute("implemented-requirement")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_Implemented_Requirement_ASSEMBLY> Implemented_Requirement {
            get {
                return this._implemented_Requirement;
            }
            private set {
                this._implemented_Requirement = value;
            }
        }
    }
    /// <summary>
    /// Control Implementation Description
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Ssp_Control_Implementation_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Control Implementation Description")]
    public class Oscal_Ssp_Control_Implementation_ASSEMBLYDescription : MarkupMultilineType {
    }
    /// <summary>
    /// Set Parameter Value
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("oscal-implementation-common-set-parameter-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Set Parameter Value")]
    public class Oscal_Implementation_Common_Set_Parameter_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<string> _value;
        /// <summary>
        /// Parameter Value(s)
        /// </summary>
        [Required()]
        [XmlElementAttribute("value")]
        public System.Collections.ObjectModel.Collection<string> Value {
            get {
                return this._value;
            }
            private set {
                this._value = value;
            }
        }
        public Oscal_Implementation_Common_Set_Parameter_ASSEMBLY() {
            this._value = new System.Collections.ObjectModel.Collection<string>();
        }
        /// <summary>
        /// Remarks
        /// </summary>
        [XmlElementAttribute("remarks")]
        [Description("Remarks")]
        public Oscal_Implementation_Common_Set_Parameter_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
        /// <summary>
        /// Parameter ID
        /// </summary>
        [Required()]
        [XmlAttributeAttribute("param-id")]
        [Description("Parameter ID")]
        public string Param_Id {
            get;
            set;
        }
    }
    /// <summary>
    /// Remarks
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("Oscal_Implementation_Common_Set_Parameter_ASSEMBLYRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Implementation_Common_Set_Parameter_ASSEMBLYRemarks : IBlockElementGroup {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        public Oscal_Implementation_Common_Set_Parameter_ASSEMBLYRemarks() {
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
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        /// <summary>
        /// Block level element
        ///                     with optional title that is displayed independently from the
        ///                     surrounding content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        /// <summary>
        /// An unordered list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        /// <summary>
        /// An ordered list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        /// <summary>
        /// A block of preformatted text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        /// <summary>
        /// A table.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
    }
    /// <summary>
    /// Control-based Requirement
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [XmlType("oscal-ssp-implemented-requirement-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Control-based Requirement")]
    public class Oscal_Ssp_Implemented_Requirement_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> _set_Parameter;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_Statement_ASSEMBLY> _statement;
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLY> _by_Component;
        /// <summary>
        /// Property
        /// </summary>
        [XmlElementAttribute("prop")]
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
        public Oscal_Ssp_Implemented_Requirement_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._set_Parameter = new System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY>();
            this._responsible_Role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
            this._statement = new System.Collections.ObjectModel.Collection<Oscal_Ssp_Statement_ASSEMBLY>();
            this._by_Component = new System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLY>();
        }
        /// <summary>
        /// Link
        /// </summary>
        [XmlElementAttribute("link")]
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
        /// <summary>
        /// Set Parameter Value
        /// </summary>
        [XmlElementAttribute("set-parameter")]
        public System.Collections.ObjectModel.Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> Set_Parameter {
            get {
                return this._set_Parameter;
            }
            private set {
                this._set_Parameter = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Set_ParameterSpecified {
            get {
                return (this.Set_Parameter.Count != 0);
            }
        }
        /// <summary>
        /// Responsible Role
        /// </summary>
        [XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get {
                return this._responsible_Role;
            }
            private set {
                this._responsible_Role = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Responsible_RoleSpecified {
            get {
                return (this.Responsible_Role.Count != 0);
            }
        }
        /// <summary>
        /// Control Statement Implementation
        /// </summary>
        [XmlElementAttribute("statement")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_Statement_ASSEMBLY> Statement {
            get {
                return this._statement;
            }
            private set {
                this._statement = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool StatementSpecified {
            get {
                return (this.Statement.Count != 0);
            }
        }
        /// <summary>
        /// Statement-based Control Implementation
        /// </summary>
        [XmlElementAttribute("by-component")]
        public System.Collections.ObjectModel.Collection<Oscal_Ssp_By_Component_ASSEMBLY> By_Component {
            get {
                return this._by_Component;
            }
            private set {
                this._by_Component = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool By_ComponentSpecified {
            get {
                return (this.By_Component.Count != 0);
            }
        }
        /// <summary>
        /// Remarks
        /// </summary>
        [XmlElementAttribute("remarks")]
        [Description("Remarks")]
        public Oscal_Ssp_Implemented_Requirement_ASSEMBLYRemarks Remarks {
            get;
            set;
        }
        /// <summary>
        /// Control Requirement Universally Unique Identifier
        /// </summary>
        [Required()]
        [XmlAttributeAttribute("uuid")]
        [Description("Control Requirement Universally Unique Identifier")]
        public string Uuid {
            get;
            set;
        }
        /// <summary>
        /// Control Identifier Reference
        /// </summary>
        [Required()]
        [XmlAttributeAttribute("control-id")]
        [Description("Control Identifier Reference")]
        public string Control_Id {
            get;
            set;
        }
    }
}
