#pragma warning disable CS1591

namespace OSCAL_1_0_4_system_security_plan_v2
{
    using System;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true, TypeName="Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeAvailability_ImpactAdju" +
        "stment_Justification")]
    public partial class Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeAvailability_ImpactAdjustment_Justification : IBlockElementGroup
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TableType> _table;
        
        /// <summary>
        /// Construct a heading that has a recognized marked-up subordinate structure.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public Collection<BlockElementType> H1
        {
            get
            {
                return this._h1;
            }
            private set
            {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return (H1.Count != 0);
            }
        }

        public Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeAvailability_ImpactAdjustment_Justification()
        {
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
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h2 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public Collection<BlockElementType> H2
        {
            get
            {
                return this._h2;
            }
            private set
            {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                return (H2.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h3 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public Collection<BlockElementType> H3
        {
            get
            {
                return this._h3;
            }
            private set
            {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                return (H3.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h4 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public Collection<BlockElementType> H4
        {
            get
            {
                return this._h4;
            }
            private set
            {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                return (H4.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h5 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public Collection<BlockElementType> H5
        {
            get
            {
                return this._h5;
            }
            private set
            {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                return (H5.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h6 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public Collection<BlockElementType> H6
        {
            get
            {
                return this._h6;
            }
            private set
            {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                return (H6.Count != 0);
            }
        }
        
        /// <summary>
        /// A paragraph of text, possibly with subordinate block content as part of the same logical paragraph. Style classes may include "instruction" for instructional text meant to inform rather than be included in content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public Collection<BlockElementType> P
        {
            get
            {
                return this._p;
            }
            private set
            {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                return (P.Count != 0);
            }
        }
        
        /// <summary>
        /// An unordered list of items (bullet list).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public Collection<ListType> Ul
        {
            get
            {
                return this._ul;
            }
            private set
            {
                this._ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                return (Ul.Count != 0);
            }
        }
        
        /// <summary>
        /// An ordered list of items (numbered list).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public Collection<ListType> Ol
        {
            get
            {
                return this._ol;
            }
            private set
            {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                return (Ol.Count != 0);
            }
        }
        
        /// <summary>
        /// Preserve whitespace for a table of contents, literal, or code listing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public Collection<PreformattedType> Pre
        {
            get
            {
                return this._pre;
            }
            private set
            {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                return (Pre.Count != 0);
            }
        }
        
        /// <summary>
        /// A table.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public Collection<TableType> Table
        {
            get
            {
                return this._table;
            }
            private set
            {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                return (Table.Count != 0);
            }
        }
    }
    
    
    /// <summary>
    /// Security Impact Level
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="oscal-ssp-security-impact-level-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Security Impact Level")]
    public partial class Oscal_Ssp_Security_Impact_Level_ASSEMBLY
    {
        [Required()]
        [System.Xml.Serialization.XmlElementAttribute("security-objective-confidentiality")]
        public string Security_Objective_Confidentiality { get; set; }
        
        [Required()]
        [System.Xml.Serialization.XmlElementAttribute("security-objective-integrity")]
        public string Security_Objective_Integrity { get; set; }
        
        [Required()]
        [System.Xml.Serialization.XmlElementAttribute("security-objective-availability")]
        public string Security_Objective_Availability { get; set; }
    }
    
    /// <summary>
    /// Status
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="oscal-ssp-status-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Status")]
    public partial class Oscal_Ssp_Status_ASSEMBLY
    {
        
        /// <summary>
        /// Additional commentary about the containing object.
        /// </summary>
        [Description("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Ssp_Status_ASSEMBLYRemarks Remarks { get; set; }
        
        [Description("State")]
        [Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public string State { get; set; }
    }
    
    /// <summary>
    /// Additional commentary about the containing object.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true, TypeName="Oscal_Ssp_Status_ASSEMBLYRemarks")]
    public partial class Oscal_Ssp_Status_ASSEMBLYRemarks : IBlockElementGroup
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TableType> _table;
        
        /// <summary>
        /// Construct a heading that has a recognized marked-up subordinate structure.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public Collection<BlockElementType> H1
        {
            get
            {
                return this._h1;
            }
            private set
            {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return (H1.Count != 0);
            }
        }

        public Oscal_Ssp_Status_ASSEMBLYRemarks()
        {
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
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h2 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public Collection<BlockElementType> H2
        {
            get
            {
                return this._h2;
            }
            private set
            {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                return (H2.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h3 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public Collection<BlockElementType> H3
        {
            get
            {
                return this._h3;
            }
            private set
            {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                return (H3.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h4 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public Collection<BlockElementType> H4
        {
            get
            {
                return this._h4;
            }
            private set
            {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                return (H4.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h5 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public Collection<BlockElementType> H5
        {
            get
            {
                return this._h5;
            }
            private set
            {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                return (H5.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h6 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public Collection<BlockElementType> H6
        {
            get
            {
                return this._h6;
            }
            private set
            {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                return (H6.Count != 0);
            }
        }
        
        /// <summary>
        /// A paragraph of text, possibly with subordinate block content as part of the same logical paragraph. Style classes may include "instruction" for instructional text meant to inform rather than be included in content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public Collection<BlockElementType> P
        {
            get
            {
                return this._p;
            }
            private set
            {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                return (P.Count != 0);
            }
        }
        
        /// <summary>
        /// An unordered list of items (bullet list).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public Collection<ListType> Ul
        {
            get
            {
                return this._ul;
            }
            private set
            {
                this._ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                return (Ul.Count != 0);
            }
        }
        
        /// <summary>
        /// An ordered list of items (numbered list).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public Collection<ListType> Ol
        {
            get
            {
                return this._ol;
            }
            private set
            {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                return (Ol.Count != 0);
            }
        }
        
        /// <summary>
        /// Preserve whitespace for a table of contents, literal, or code listing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public Collection<PreformattedType> Pre
        {
            get
            {
                return this._pre;
            }
            private set
            {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                return (Pre.Count != 0);
            }
        }
        
        /// <summary>
        /// A table.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public Collection<TableType> Table
        {
            get
            {
                return this._table;
            }
            private set
            {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                return (Table.Count != 0);
            }
        }
    }
    
    /// <summary>
    /// Authorization Boundary
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="oscal-ssp-authorization-boundary-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Authorization Boundary")]
    public partial class Oscal_Ssp_Authorization_Boundary_ASSEMBLY
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Ssp_Diagram_ASSEMBLY> _diagram;
        
        [Required()]
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Ssp_Authorization_Boundary_ASSEMBLYDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return (Prop.Count != 0);
            }
        }

        public Oscal_Ssp_Authorization_Boundary_ASSEMBLY()
        {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._diagram = new Collection<Oscal_Ssp_Diagram_ASSEMBLY>();
        }
        
        /// <summary>
        /// A reference to a local or remote resource
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return (Link.Count != 0);
            }
        }
        
        /// <summary>
        /// Diagram
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("diagram")]
        public Collection<Oscal_Ssp_Diagram_ASSEMBLY> Diagram
        {
            get
            {
                return this._diagram;
            }
            private set
            {
                this._diagram = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiagramSpecified
        {
            get
            {
                return (Diagram.Count != 0);
            }
        }
        
        /// <summary>
        /// Additional commentary about the containing object.
        /// </summary>
        [Description("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Ssp_Authorization_Boundary_ASSEMBLYRemarks Remarks { get; set; }
    }
    
    /// <summary>
    /// Authorization Boundary Description
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="Oscal_Ssp_Authorization_Boundary_ASSEMBLYDescription")]
    [Description("Authorization Boundary Description")]
    public partial class Oscal_Ssp_Authorization_Boundary_ASSEMBLYDescription : MarkupMultilineType
    {
    }
    
    /// <summary>
    /// Diagram
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="oscal-ssp-diagram-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Diagram")]
    public partial class Oscal_Ssp_Diagram_ASSEMBLY
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        /// <summary>
        /// A human-readable description of this diagram.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Ssp_Diagram_ASSEMBLYDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            get
            {
                return this._prop;
            }
            private set
            {
                this._prop = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return (Prop.Count != 0);
            }
        }

        public Oscal_Ssp_Diagram_ASSEMBLY()
        {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
        
        /// <summary>
        /// A reference to a local or remote resource
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
            get
            {
                return this._link;
            }
            private set
            {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return (Link.Count != 0);
            }
        }
        
        /// <summary>
        /// A brief caption to annotate or title the diagram.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("caption")]
        public Oscal_Ssp_Diagram_ASSEMBLYCaption Caption { get; set; }
        
        /// <summary>
        /// Additional commentary about the containing object.
        /// </summary>
        [Description("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Ssp_Diagram_ASSEMBLYRemarks Remarks { get; set; }
        
        [Description("Diagram ID")]
        [Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid { get; set; }
    }
    
    /// <summary>
    /// Diagram Description
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="Oscal_Ssp_Diagram_ASSEMBLYDescription")]
    [Description("Diagram Description")]
    public partial class Oscal_Ssp_Diagram_ASSEMBLYDescription : MarkupMultilineType
    {
    }
    
    /// <summary>
    /// Caption
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="Oscal_Ssp_Diagram_ASSEMBLYCaption")]
    [Description("Caption")]
    public partial class Oscal_Ssp_Diagram_ASSEMBLYCaption : MarkupLineType
    {
    }
    
    /// <summary>
    /// Additional commentary about the containing object.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true, TypeName="Oscal_Ssp_Diagram_ASSEMBLYRemarks")]
    public partial class Oscal_Ssp_Diagram_ASSEMBLYRemarks : IBlockElementGroup
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h3;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h4;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h5;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _h6;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<BlockElementType> _p;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ul;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ListType> _ol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<PreformattedType> _pre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TableType> _table;
        
        /// <summary>
        /// Construct a heading that has a recognized marked-up subordinate structure.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public Collection<BlockElementType> H1
        {
            get
            {
                return this._h1;
            }
            private set
            {
                this._h1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return (H1.Count != 0);
            }
        }

        public Oscal_Ssp_Diagram_ASSEMBLYRemarks()
        {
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
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h2 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public Collection<BlockElementType> H2
        {
            get
            {
                return this._h2;
            }
            private set
            {
                this._h2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                return (H2.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h3 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public Collection<BlockElementType> H3
        {
            get
            {
                return this._h3;
            }
            private set
            {
                this._h3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                return (H3.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h4 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public Collection<BlockElementType> H4
        {
            get
            {
                return this._h4;
            }
            private set
            {
                this._h4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                return (H4.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h5 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public Collection<BlockElementType> H5
        {
            get
            {
                return this._h5;
            }
            private set
            {
                this._h5 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                return (H5.Count != 0);
            }
        }
        
        /// <summary>
        /// The contents of this element should be considered to have the same priority as the p (paragraph) element. Unlike the p element, however, h6 should be used to indicate the start of a new conceptual section or group, which might include paragraphs and other content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public Collection<BlockElementType> H6
        {
            get
            {
                return this._h6;
            }
            private set
            {
                this._h6 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                return (H6.Count != 0);
            }
        }
        
        /// <summary>
        /// A paragraph of text, possibly with subordinate block content as part of the same logical paragraph. Style classes may include "instruction" for instructional text meant to inform rather than be included in content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public Collection<BlockElementType> P
        {
            get
            {
                return this._p;
            }
            private set
            {
                this._p = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                return (P.Count != 0);
            }
        }
        
        /// <summary>
        /// An unordered list of items (bullet list).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public Collection<ListType> Ul
        {
            get
            {
                return this._ul;
            }
            private set
            {
                this._ul = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                return (Ul.Count != 0);
            }
        }
        
        /// <summary>
        /// An ordered list of items (numbered list).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public Collection<ListType> Ol
        {
            get
            {
                return this._ol;
            }
            private set
            {
                this._ol = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                return (Ol.Count != 0);
            }
        }
        
        /// <summary>
        /// Preserve whitespace for a table of contents, literal, or code listing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public Collection<PreformattedType> Pre
        {
            get
            {
                return this._pre;
            }
            private set
            {
                this._pre = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                return (Pre.Count != 0);
            }
        }
        
        /// <summary>
        /// A table.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public Collection<TableType> Table
        {
            get
            {
                return this._table;
            }
            private set
            {
                this._table = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                return (Table.Count != 0);
            }
        }
    }
}

#pragma warning restore CS1591
