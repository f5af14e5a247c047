using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_0_4_poam {
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Assessment Part")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-assessment-part-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Assessment_Part_ASSEMBLY : IBlockElementGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Assessment_Common_Assessment_Part_ASSEMBLY> _part;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Link_ASSEMBLY> _link;
        /// <summary>
        /// 
        /// 
        /// An optional name given to the assessment part, which may be of use within the context of the enclosing assessment artifact.
        /// 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Assessment_Part_ASSEMBLYTitle Title { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (Prop.Count != 0);
            }
        }
        
        public Oscal_Assessment_Common_Assessment_Part_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Property_ASSEMBLY>();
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
            this._part = new System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Assessment_Common_Assessment_Part_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Link_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (H1.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return (H2.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return (H3.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return (H4.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return (H5.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return (H6.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return (P.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return (Ul.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return (Ol.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return (Pre.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (Table.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("part")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Assessment_Common_Assessment_Part_ASSEMBLY> Part {
            get {
                return this._part;
            }
            private set {
                this._part = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartSpecified {
            get {
                return (Part.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (Link.Count != 0);
            }
        }
        /// <summary>
        /// 
        /// 
        /// An optional, locally defined UUID for the part for use when a formal UUID-based assessment part identification method is desired, typically using the fixed-value assessment-part-id.
        /// 
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Part Identifier")]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid { get; set; }
        /// <summary>
        /// 
        /// 
        /// A textual label that provides a sub-type or characterization of the part.
        /// 
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Part Name")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }
        /// <summary>
        /// 
        /// 
        /// A namespace qualifying the part's name. This allows different organizations to associate distinct semantics with the same name.
        /// 
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Part Namespace")]
        [System.Xml.Serialization.XmlAttributeAttribute("ns")]
        public string Ns { get; set; }
        /// <summary>
        /// 
        /// 
        /// An optional textual providing a sub-type or characterization of the part's name, or a category to which the part belongs.
        /// 
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Part Class")]
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }
    }

    /// <summary>
    /// 
    /// 
    /// An optional name given to the assessment part, which may be of use within the context of the enclosing assessment artifact.
    /// 
    /// </summary>
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Part Title")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Assessment_Part_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Assessment_Part_ASSEMBLYTitle : MarkupLineType {
    }

    /// <summary>
    /// 
    /// 
    /// Optional remarks for this assessment method to provide a summary of how assessment methods such as examination, interview, or testing were utilized to assess a control.
    /// 
    /// </summary>
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Assessment_Method_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Assessment_Method_ASSEMBLYRemarks : IBlockElementGroup {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TableType> _table;

        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
            get {
                return this._h1;
            }
            private set {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (H1.Count != 0);
            }
        }
        
        public Oscal_Assessment_Common_Assessment_Method_ASSEMBLYRemarks() {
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
        
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
            get {
                return this._h2;
            }
            private set {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return (H2.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
            get {
                return this._h3;
            }
            private set {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return (H3.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
            get {
                return this._h4;
            }
            private set {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return (H4.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
            get {
                return this._h5;
            }
            private set {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return (H5.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
            get {
                return this._h6;
            }
            private set {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return (H6.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P {
            get {
                return this._p;
            }
            private set {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return (P.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return this._ul;
            }
            private set {
                this._ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return (Ul.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol {
            get {
                return this._ol;
            }
            private set {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return (Ol.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return this._pre;
            }
            private set {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return (Pre.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return this._table;
            }
            private set {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (Table.Count != 0);
            }
        }
    }

    /// <summary>
    /// Identifies an individual activity to be performed as part of a task by a particular role or set of roles. This permits multiple assessment subjects to be associated with an activity, and multiple assessment subjects to be associated with a single step. For example, the activity is "test the strength of the access controls," and the step is "measure password length" that is to be performed on the subject "IT system password complexity."
    /// </summary>
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Activity")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-activity-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Activity_ASSEMBLY {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Assessment_Common_Activity_ASSEMBLYStep> _step;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;
        /// <summary>
        /// 
        /// 
        /// An optional name given to the assessment activity, which may be of use within the context of the enclosing assessment artifact.
        /// 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYTitle Title { get; set; }
        /// <summary>
        /// 
        /// 
        /// A human-readable description of this assessment activity.
        /// 
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYDescription Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (Prop.Count != 0);
            }
        }
        
        public Oscal_Assessment_Common_Activity_ASSEMBLY() {
            this._prop = new System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Link_ASSEMBLY>();
            this._step = new System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Assessment_Common_Activity_ASSEMBLYStep>();
            this._responsible_Role = new System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (Link.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("step")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Assessment_Common_Activity_ASSEMBLYStep> Step {
            get {
                return this._step;
            }
            private set {
                this._step = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StepSpecified {
            get {
                return (Step.Count != 0);
            }
        }
        /// <summary>
        /// 
        /// 
        /// An optional set of assessment subjects (e.g., security controls and/or objectives) identified by this activity.
        /// 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("related-controls")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY Related_Controls { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get {
                return this._responsible_Role;
            }
            private set {
                this._responsible_Role = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_RoleSpecified {
            get {
                return (Responsible_Role.Count != 0);
            }
        }
        /// <summary>
        /// 
        /// 
        /// Additional commentary about the containing object.
        /// 
        /// This element's type is markup-multiline and thus will contain a single &lt;div> that contains further structured child markup elements.
        /// 
        /// When this element appears multiple times, a processed should merge them into a single effective &lt;div>
        /// 
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYRemarks Remarks { get; set; }
        /// <summary>
        /// 
        /// 
        /// A machine-oriented, globally unique identifier with cross-instance scope.
        /// 
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Assessment Activity Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid { get; set; }
    }
    
    /// <summary>
    /// 
    /// 
    /// An optional name given to the assessment activity, which may be of use within the context of the enclosing assessment artifact.
    /// 
    /// </summary>
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Included Activity Title")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Activity_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Activity_ASSEMBLYTitle : MarkupLineType {
    }
    
    /// <summary>
    /// 
    /// 
    /// A human-readable description of this assessment activity.
    /// 
    /// </summary>
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Included Activity Description")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Activity_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Activity_ASSEMBLYDescription : MarkupMultilineType {
    }
    
    /// <summary>
    /// 
    /// 
    /// Identifies an individual step to be performed as part of performing this activity.
    /// 
    /// </summary>
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Step")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Activity_ASSEMBLYStep", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Activity_ASSEMBLYStep {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;
        /// <summary>
        /// 
        /// 
        /// An optional name given to the assessment method step, which may be of use within the context of the enclosing assessment artifact.
        /// 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYStepTitle Title { get; set; }
        /// <summary>
        /// 
        /// 
        /// A human-readable description of this assessment method step.
        /// 
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYStepDescription Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (Prop.Count != 0);
            }
        }
        
        public Oscal_Assessment_Common_Activity_ASSEMBLYStep() {
            this._prop = new System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Role = new System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (Link.Count != 0);
            }
        }
        /// <summary>
        /// 
        /// 
        /// A specification of the particular control set upon which these assessment procedures are based.
        /// 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("reviewed-controls")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY Reviewed_Controls { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public System.Collections.ObjectModel.Collection<OSCAL_1_0_4_poam.Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role {
            get {
                return this._responsible_Role;
            }
            private set {
                this._responsible_Role = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_RoleSpecified {
            get {
                return (Responsible_Role.Count != 0);
            }
        }
        /// <summary>
        /// 
        /// 
        /// Additional commentary about the containing object.
        /// 
        /// This element's type is markup-multiline and thus will contain a single &lt;div> that contains further structured child markup elements.
        /// 
        /// When this element appears multiple times, a processed should merge them into a single effective &lt;div>
        /// 
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Assessment_Common_Activity_ASSEMBLYStepRemarks Remarks { get; set; }

        [System.ComponentModel.DescriptionAttribute("Step Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid { get; set; }
    }
    
    /// <summary>
    /// 
    /// 
    /// An optional name given to the assessment method step, which may be of use within the context of the enclosing assessment artifact.
    /// 
    /// </summary>
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Step Title")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Activity_ASSEMBLYStepTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Activity_ASSEMBLYStepTitle : MarkupLineType {
    }
    
    /// <summary>
    /// 
    /// 
    /// A human-readable description of this assessment method step.
    /// 
    /// </summary>
    [System.Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Step Description")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Activity_ASSEMBLYStepDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Activity_ASSEMBLYStepDescription : MarkupMultilineType {
    }
}
