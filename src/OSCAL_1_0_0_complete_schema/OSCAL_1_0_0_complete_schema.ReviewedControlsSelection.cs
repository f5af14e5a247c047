using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_0_0_complete_schema {
    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [DescriptionAttribute("Assessed Controls")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection {
        [XmlIgnore()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        [XmlIgnore()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        [XmlIgnore()]
        private Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY> _include_Control;
        [XmlIgnore()]
        private Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY> _exclude_Control;
        [XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_SelectionDescription Description {
            get;
            set;
        }
        [XmlElementAttribute("prop")]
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
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._include_Control = new Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY>();
            this._exclude_Control = new Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY>();
        }
        [XmlElementAttribute("link")]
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
        [XmlElementAttribute("include-all")]
        public Oscal_Catalog_Common_Include_All_ASSEMBLY Include_All {
            get;
            set;
        }
        [XmlElementAttribute("include-control")]
        public Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY> Include_Control {
            get {
                return this._include_Control;
            }
            private set {
                this._include_Control = value;
            }
        }
        [XmlIgnoreAttribute()]
        public bool Include_ControlSpecified {
            get {
                return (this.Include_Control.Count != 0);
            }
        }
        [XmlElementAttribute("exclude-control")]
        public Collection<Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY> Exclude_Control {
            get {
                return this._exclude_Control;
            }
            private set {
                this._exclude_Control = value;
            }
        }
        [XmlIgnoreAttribute()]
        public bool Exclude_ControlSpecified {
            get {
                return (this.Exclude_Control.Count != 0);
            }
        }
        [XmlElementAttribute("remarks")]
        [DescriptionAttribute("Remarks")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_SelectionRemarks Remarks {
            get;
            set;
        }
    }
    [SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_SelectionDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [DescriptionAttribute("Assessed Controls Description")]
    public class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_SelectionDescription : MarkupMultilineDatatype {
    }
    [SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-select-control-by-id-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [DescriptionAttribute("Select Control")]
    public class Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY {
        [XmlIgnore()]
        private Collection<string> _statement_Id;
        [XmlElementAttribute("statement-id")]
        public Collection<string> Statement_Id {
            get {
                return this._statement_Id;
            }
            private set {
                this._statement_Id = value;
            }
        }
        [XmlIgnoreAttribute()]
        public bool Statement_IdSpecified {
            get {
                return (this.Statement_Id.Count != 0);
            }
        }
        public Oscal_Assessment_Common_Select_Control_By_Id_ASSEMBLY() {
            this._statement_Id = new Collection<string>();
        }
        [XmlAttributeAttribute("control-id")]
        [DescriptionAttribute("Control Identifier Reference")]
        [RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [Required()]
        public string Control_Id {
            get;
            set;
        }
    }
    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_SelectionRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_SelectionRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h1;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h2;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h3;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h4;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h5;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h6;
        [XmlIgnore()]
        private Collection<ListType> _ul;
        [XmlIgnore()]
        private Collection<OrderedListType> _ol;
        [XmlIgnore()]
        private Collection<PreformattedType> _pre;
        [XmlIgnore()]
        private Collection<object> _hr;
        [XmlIgnore()]
        private Collection<BlockQuoteType> _blockquote;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _p;
        [XmlIgnore()]
        private Collection<TableType> _table;
        [XmlIgnore()]
        private Collection<ImageType> _img;
        [XmlElementAttribute("h1")]
        public Collection<InlineMarkupType> H1 {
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
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_SelectionRemarks() {
            this._h1 = new Collection<InlineMarkupType>();
            this._h2 = new Collection<InlineMarkupType>();
            this._h3 = new Collection<InlineMarkupType>();
            this._h4 = new Collection<InlineMarkupType>();
            this._h5 = new Collection<InlineMarkupType>();
            this._h6 = new Collection<InlineMarkupType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<OrderedListType>();
            this._pre = new Collection<PreformattedType>();
            this._hr = new Collection<object>();
            this._blockquote = new Collection<BlockQuoteType>();
            this._p = new Collection<InlineMarkupType>();
            this._table = new Collection<TableType>();
            this._img = new Collection<ImageType>();
        }
        [XmlElementAttribute("h2")]
        public Collection<InlineMarkupType> H2 {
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
        [XmlElementAttribute("h3")]
        public Collection<InlineMarkupType> H3 {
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
        [XmlElementAttribute("h4")]
        public Collection<InlineMarkupType> H4 {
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
        [XmlElementAttribute("h5")]
        public Collection<InlineMarkupType> H5 {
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
        [XmlElementAttribute("h6")]
        public Collection<InlineMarkupType> H6 {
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
        [XmlElementAttribute("ul")]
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
        [XmlElementAttribute("ol")]
        public Collection<OrderedListType> Ol {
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
        [XmlElementAttribute("pre")]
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
        [XmlElementAttribute("hr")]
        public Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        [XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        [XmlElementAttribute("blockquote")]
        public Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        [XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        [XmlElementAttribute("p")]
        public Collection<InlineMarkupType> P {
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
        [XmlElementAttribute("table")]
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
        [XmlElementAttribute("img")]
        public Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        [XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [DescriptionAttribute("Referenced Control Objectives")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_Selection", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_Selection {
        [XmlIgnore()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        [XmlIgnore()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        [XmlIgnore()]
        private Collection<Oscal_Assessment_Common_Select_Objective_By_Id_ASSEMBLY> _include_Objective;
        [XmlIgnore()]
        private Collection<Oscal_Assessment_Common_Select_Objective_By_Id_ASSEMBLY> _exclude_Objective;
        [XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_SelectionDescription Description {
            get;
            set;
        }
        [XmlElementAttribute("prop")]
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
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_Selection() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._include_Objective = new Collection<Oscal_Assessment_Common_Select_Objective_By_Id_ASSEMBLY>();
            this._exclude_Objective = new Collection<Oscal_Assessment_Common_Select_Objective_By_Id_ASSEMBLY>();
        }
        [XmlElementAttribute("link")]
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
        [XmlElementAttribute("include-all")]
        public Oscal_Catalog_Common_Include_All_ASSEMBLY Include_All {
            get;
            set;
        }
        [XmlElementAttribute("include-objective")]
        public Collection<Oscal_Assessment_Common_Select_Objective_By_Id_ASSEMBLY> Include_Objective {
            get {
                return this._include_Objective;
            }
            private set {
                this._include_Objective = value;
            }
        }
        [XmlIgnoreAttribute()]
        public bool Include_ObjectiveSpecified {
            get {
                return (this.Include_Objective.Count != 0);
            }
        }
        [XmlElementAttribute("exclude-objective")]
        public Collection<Oscal_Assessment_Common_Select_Objective_By_Id_ASSEMBLY> Exclude_Objective {
            get {
                return this._exclude_Objective;
            }
            private set {
                this._exclude_Objective = value;
            }
        }
        [XmlIgnoreAttribute()]
        public bool Exclude_ObjectiveSpecified {
            get {
                return (this.Exclude_Objective.Count != 0);
            }
        }
        [XmlElementAttribute("remarks")]
        [DescriptionAttribute("Remarks")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_SelectionRemarks Remarks {
            get;
            set;
        }
    }
    [SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_SelectionDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [DescriptionAttribute("Control Objectives Description")]
    public class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_SelectionDescription : MarkupMultilineDatatype {
    }
    [SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-select-objective-by-id-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [DescriptionAttribute("Select Objective")]
    public class Oscal_Assessment_Common_Select_Objective_By_Id_ASSEMBLY {
        [XmlAttributeAttribute("objective-id")]
        [DescriptionAttribute("Objective ID")]
        [RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [Required()]
        public string Objective_Id {
            get;
            set;
        }
    }
    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_SelectionRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_SelectionRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h1;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h2;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h3;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h4;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h5;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _h6;
        [XmlIgnore()]
        private Collection<ListType> _ul;
        [XmlIgnore()]
        private Collection<OrderedListType> _ol;
        [XmlIgnore()]
        private Collection<PreformattedType> _pre;
        [XmlIgnore()]
        private Collection<object> _hr;
        [XmlIgnore()]
        private Collection<BlockQuoteType> _blockquote;
        [XmlIgnore()]
        private Collection<InlineMarkupType> _p;
        [XmlIgnore()]
        private Collection<TableType> _table;
        [XmlIgnore()]
        private Collection<ImageType> _img;
        [XmlElementAttribute("h1")]
        public Collection<InlineMarkupType> H1 {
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
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_SelectionRemarks() {
            this._h1 = new Collection<InlineMarkupType>();
            this._h2 = new Collection<InlineMarkupType>();
            this._h3 = new Collection<InlineMarkupType>();
            this._h4 = new Collection<InlineMarkupType>();
            this._h5 = new Collection<InlineMarkupType>();
            this._h6 = new Collection<InlineMarkupType>();
            this._ul = new Collection<ListType>();
            this._ol = new Collection<OrderedListType>();
            this._pre = new Collection<PreformattedType>();
            this._hr = new Collection<object>();
            this._blockquote = new Collection<BlockQuoteType>();
            this._p = new Collection<InlineMarkupType>();
            this._table = new Collection<TableType>();
            this._img = new Collection<ImageType>();
        }
        [XmlElementAttribute("h2")]
        public Collection<InlineMarkupType> H2 {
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
        [XmlElementAttribute("h3")]
        public Collection<InlineMarkupType> H3 {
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
        [XmlElementAttribute("h4")]
        public Collection<InlineMarkupType> H4 {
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
        [XmlElementAttribute("h5")]
        public Collection<InlineMarkupType> H5 {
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
        [XmlElementAttribute("h6")]
        public Collection<InlineMarkupType> H6 {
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
        [XmlElementAttribute("ul")]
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
        [XmlElementAttribute("ol")]
        public Collection<OrderedListType> Ol {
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
        [XmlElementAttribute("pre")]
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
        [XmlElementAttribute("hr")]
        public Collection<object> Hr {
            get {
                return this._hr;
            }
            private set {
                this._hr = value;
            }
        }
        [XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        [XmlElementAttribute("blockquote")]
        public Collection<BlockQuoteType> Blockquote {
            get {
                return this._blockquote;
            }
            private set {
                this._blockquote = value;
            }
        }
        [XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }
        [XmlElementAttribute("p")]
        public Collection<InlineMarkupType> P {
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
        [XmlElementAttribute("table")]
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
        [XmlElementAttribute("img")]
        public Collection<ImageType> Img {
            get {
                return this._img;
            }
            private set {
                this._img = value;
            }
        }
        [XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
}
