namespace OSCAL_1_0_4_poam {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    
    /// <summary>
    /// A reference to a role performed by a party and defines its responsibility for the associated content..
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-responsible-role-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Responsible Role")]
    public class Oscal_Metadata_Responsible_Role_ASSEMBLY
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _party_Uuid;

        /// <summary>
        /// Indicates a type of responsibility for the containing role participants.
        /// Identifies party(s) performing this role. If not included, then all parties from the containing statement are associated with
        /// this role for that statement.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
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

        /// <summary>
        /// Gets a value indicating whether the Prop property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return (this.Prop.Count != 0);
            }
        }

        public Oscal_Metadata_Responsible_Role_ASSEMBLY()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._party_Uuid = new System.Collections.ObjectModel.Collection<string>();
        }
        
        /// <summary>
        /// Indicates a type of responsibility for the containing role participants.
        /// Identifies party(s) performing this role. If not included, then all parties from the containing statement are associated with
        /// this role for that statement.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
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
        
        /// <summary>
        /// Gets a value indicating whether the Link property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return (this.Link.Count != 0);
            }
        }
        
        /// <summary>
        /// Indicates a type of responsibility for the containing role participants.
        /// Identifies party(s) performing this role. If not included, then all parties from the containing statement are associated with
        /// this role for that statement.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("party-uuid")]
        public System.Collections.ObjectModel.Collection<string> Party_Uuid
        {
            get
            {
                return this._party_Uuid;
            }
            private set
            {
                this._party_Uuid = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the Party_Uuid property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Party_UuidSpecified
        {
            get
            {
                return (this.Party_Uuid.Count != 0);
            }
        }
        
        /// <summary>
        /// Additional commentary on the containing object.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [Description("Remarks")]
        public Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks Remarks
        { get; set; }
        
        /// <summary>
        /// Defines a type of responsibility or function performed by a party in a given context.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("role-id")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Description("Responsible Role ID")]
        public string Role_Id
        { get; set; }
    }
    /// <summary>
    /// Additional commentary on the containing object.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks : IBlockElementGroup
    {
        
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
        
        /// <summary>
        /// Level 1 heading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1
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
        
        /// <summary>
        /// Gets a value indicating whether the H1 property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return (this.H1.Count != 0);
            }
        }

        public Oscal_Metadata_Responsible_Role_ASSEMBLYRemarks()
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
        
        /// <summary>
        /// Level 2 heading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2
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
        
        /// <summary>
        /// Gets a value indicating whether the H2 property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                return (this.H2.Count != 0);
            }
        }
        
        /// <summary>
        /// Level 3 heading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3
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
        
        /// <summary>
        /// Gets a value indicating whether the H3 property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                return (this.H3.Count != 0);
            }
        }
        
        /// <summary>
        /// Level 4 heading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4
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
        
        /// <summary>
        /// Gets a value indicating whether the H4 property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                return (this.H4.Count != 0);
            }
        }
        
        /// <summary>
        /// Level 5 heading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5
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
        
        /// <summary>
        /// Gets a value indicating whether the H5 property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                return (this.H5.Count != 0);
            }
        }
        
        /// <summary>
        /// Level 6 heading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6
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
        
        /// <summary>
        /// Gets a value indicating whether the H6 property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                return (this.H6.Count != 0);
            }
        }
        
        /// <summary>
        /// Paragraph of text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P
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

        /// <summary>
        /// Gets a value indicating whether the P property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                return (this.P.Count != 0);
            }
        }
        
        /// <summary>
        /// Unordered list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul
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
        
        /// <summary>
        /// Gets a value indicating whether the Ul property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                return (this.Ul.Count != 0);
            }
        }
        
        /// <summary>
        /// Ordered list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol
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
        
        /// <summary>
        /// Gets a value indicating whether the Ol property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                return (this.Ol.Count != 0);
            }
        }
        
        /// <summary>
        /// Preformatted text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre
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
        
        /// <summary>
        /// Gets a value indicating whether the Pre property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                return (this.Pre.Count != 0);
            }
        }
        
        /// <summary>
        /// Block-level table.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table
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
        
        /// <summary>
        /// Gets a value indicating whether the Table property has been specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                return (this.Table.Count != 0);
            }
        }
    }
}
