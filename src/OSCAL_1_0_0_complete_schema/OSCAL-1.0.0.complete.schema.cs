namespace OSCAL_1_0_0_complete_schema
{
    
    
    /// <summary>
    ///  Describes the occasions on which an assessment task occurs.
    ///            </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYTimingAt_Frequency", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [global::System.ComponentModel.DescriptionAttribute("Frequency Condition")]
    public class Oscal_Assessment_Common_Task_ASSEMBLYTimingAt_Frequency
    {
        /// <summary>
        /// Gets or sets the value of the period.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("period")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [global::System.ComponentModel.DescriptionAttribute("Period")]
        public string Period { get; set; }
        
        /// <summary>
        /// Gets or sets the value of the unit.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("unit")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [global::System.ComponentModel.DescriptionAttribute("Time Unit")]
        public string Unit { get; set; }
    }
    
    /// <summary>
    ///  A dependency between this task and another assessment task.
    ///            </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYDependency", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [global::System.ComponentModel.DescriptionAttribute("Task Dependency")]
    public class Oscal_Assessment_Common_Task_ASSEMBLYDependency
    {
        
        /// <summary>
        /// Gets or sets the value of the remarks.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("remarks")]
        [global::System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Assessment_Common_Task_ASSEMBLYDependencyRemarks Remarks { get; set; }
        
        /// <summary>
        /// Gets or sets the value of the task-uuid.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("task-uuid")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f" +
            "]{12}")]
        [global::System.ComponentModel.DescriptionAttribute("Task Universally Unique Identifier Reference")]
        public string Task_Uuid { get; set; }
    }
    
    /// <summary>
    /// Datatypes used to describe prose
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYDependencyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Task_ASSEMBLYDependencyRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        
        /// <summary>
        /// XmlSerializer gives each element name its own collection. When remarks are read, mixed
        /// prose such as p, ul, p is split into P and Ul. When they are written, every P item comes
        /// out before every Ul item, because output follows the order in which the properties are
        /// declared. The relative order of different block kinds is therefore not kept through a
        /// read and write.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<OrderedListType> _ol;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<object> _hr;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<TableType> _table;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<ImageType> _img;
        
        /// <summary>
        /// Constructs a new Oscal_Assessment_Common_Task_ASSEMBLYDependencyRemarks instance.
        /// </summary>
        public Oscal_Assessment_Common_Task_ASSEMBLYDependencyRemarks()
        {
            // Every collection is created here so that the getters never return null.
            // XmlSerializer reads into these instances through the getters, and each Specified
            // property calls Count on them, which would throw on a null collection.
            this._h1 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._ul = new global::System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new global::System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new global::System.Collections.ObjectModel.Collection<PreformattedType>();
            // The hr element carries no content model here, so its items are typed only as object.
            // A writer only needs to add one entry for each rule it wants to emit.
            this._hr = new global::System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new global::System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._table = new global::System.Collections.ObjectModel.Collection<TableType>();
            this._img = new global::System.Collections.ObjectModel.Collection<ImageType>();
        }
        
        /// <summary>
        /// Gets or sets the value of the h1 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h1")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H1
        {
            // XmlSerializer fills the collection returned by this getter. It does not use the
            // private setter, so replacing the field outside the constructor would make
            // deserialized items go into the new instance.
            get
            {
                return this._h1;
            }
            // This is kept private so that callers can edit the contents but cannot swap the
            // collection or set it to null. The Specified check below depends on it never being
            // null.
            private set
            {
                this._h1 = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the H1 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            // The serializer reads this property to decide whether to write any h1 elements. An
            // empty collection produces no element at all rather than an empty one. There is no
            // setter, so the value always follows Count.
            get
            {
                // A collection that was cleared after loading is treated the same as one that was
                // never present. Zero items means nothing is written.
                return (0 != this.H1.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the h2 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h2")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H2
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
        /// Gets a value indicating whether the H2 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                // This follows the same rule as H1Specified: h2 is written only when the
                // collection holds at least one item.
                return (0 != this.H2.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the h3 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h3")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H3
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
        /// Gets a value indicating whether the H3 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                // h3 is omitted from the output whenever the collection is empty.
                return (0 != this.H3.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the h4 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h4")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H4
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
        /// Gets a value indicating whether the H4 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                // h4 is omitted from the output whenever the collection is empty.
                return (0 != this.H4.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the h5 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h5")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H5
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
        /// Gets a value indicating whether the H5 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                // h5 is omitted from the output whenever the collection is empty.
                return (0 != this.H5.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the h6 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h6")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H6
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
        /// Gets a value indicating whether the H6 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                // h6 is omitted from the output whenever the collection is empty.
                return (0 != this.H6.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the ul collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("ul")]
        public global::System.Collections.ObjectModel.Collection<ListType> Ul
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
        /// Gets a value indicating whether the Ul collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                // ul elements are written only when there is at least one list. An empty
                // collection leaves no trace in the output.
                return (0 != this.Ul.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the ol collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("ol")]
        public global::System.Collections.ObjectModel.Collection<OrderedListType> Ol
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
        /// Gets a value indicating whether the Ol collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                // ol elements are written only when there is at least one ordered list.
                return (0 != this.Ol.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the pre collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("pre")]
        public global::System.Collections.ObjectModel.Collection<PreformattedType> Pre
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
        /// Gets a value indicating whether the Pre collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                // pre elements are written only when there is at least one preformatted block.
                return (0 != this.Pre.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the hr collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("hr")]
        public global::System.Collections.ObjectModel.Collection<object> Hr
        {
            get
            {
                return this._hr;
            }
            private set
            {
                this._hr = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the Hr collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified
        {
            get
            {
                // hr elements are written only when at least one entry exists, whatever the
                // entries themselves hold.
                return (0 != this.Hr.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the blockquote collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public global::System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote
        {
            get
            {
                return this._blockquote;
            }
            private set
            {
                this._blockquote = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the Blockquote collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified
        {
            get
            {
                // blockquote elements are written only when the collection is non-empty.
                return (0 != this.Blockquote.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the p collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("p")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> P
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
        /// Gets a value indicating whether the P collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                // p elements are written only when the collection is non-empty. Remarks that hold
                // no items in any collection are written as an empty remarks element.
                return (0 != this.P.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the table collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("table")]
        public global::System.Collections.ObjectModel.Collection<TableType> Table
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
        /// Gets a value indicating whether the Table collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                // table elements are written only when the collection is non-empty.
                return (0 != this.Table.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the img collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("img")]
        public global::System.Collections.ObjectModel.Collection<ImageType> Img
        {
            get
            {
                return this._img;
            }
            private set
            {
                this._img = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the Img collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified
        {
            get
            {
                // img elements are written only when the collection is non-empty.
                return (0 != this.Img.Count);
            }
        }
    }
    
    /// <summary>
    ///  Relates the task to an associated activity.
    ///            </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYAssociated_Activity", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [global::System.ComponentModel.DescriptionAttribute("Associated Activity")]
    public class Oscal_Assessment_Common_Task_ASSEMBLYAssociated_Activity
    {
        
        /// <summary>
        /// The elements of this class are written in the order in which their properties are
        /// declared: prop, link, responsible-role, subject, then remarks. Reordering the properties
        /// changes the element order in the output.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY> _subject;
        
        /// <summary>
        /// Gets or sets the value of the prop collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("prop")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
            // The serializer adds deserialized prop items to this existing instance, which the
            // constructor creates, rather than calling the private setter.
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
        /// Gets a value indicating whether the Prop collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                // prop is left out of the output when no properties have been added.
                return (0 != this.Prop.Count);
            }
        }
        
        /// <summary>
        /// Constructs a new Oscal_Assessment_Common_Task_ASSEMBLYAssociated_Activity instance.
        /// </summary>
        public Oscal_Assessment_Common_Task_ASSEMBLYAssociated_Activity()
        {
            // These collections are created in the constructor even though it sits after the Prop
            // members. The Specified getters and the serializer both depend on them being non-null
            // from construction onwards.
            this._prop = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Role = new global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
            // Subject is created empty, so it is never null, even before any subject is added.
            this._subject = new global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY>();
        }
        
        /// <summary>
        /// Gets or sets the value of the link collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("link")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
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
        /// Gets a value indicating whether the Link collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                // link is left out of the output when the collection is empty.
                return (0 != this.Link.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the responsible-role collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("responsible-role")]
        public global::System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role
        {
            get
            {
                return this._responsible_Role;
            }
            private set
            {
                this._responsible_Role = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the Responsible_Role collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Responsible_RoleSpecified
        {
            get
            {
                // responsible-role is left out of the output when the collection is empty.
                return (0 != this.Responsible_Role.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the subject collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("subject")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public global::System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY> Subject
        {
            // Subject has no Specified companion. Zero subjects simply write no subject elements,
            // and the serializer does not enforce the Required mark.
            get
            {
                return this._subject;
            }
            // Like the other collections, this is filled through the getter during reading. The
            // setter stays private so that the reference is fixed for the lifetime of the object.
            private set
            {
                this._subject = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the remarks.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("remarks")]
        [global::System.ComponentModel.DescriptionAttribute("Remarks")]
        public Oscal_Assessment_Common_Task_ASSEMBLYAssociated_ActivityRemarks Remarks { get; set; }
        
        /// <summary>
        /// Gets or sets the value of the activity-uuid.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("activity-uuid")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f" +
            "]{12}")]
        [global::System.ComponentModel.DescriptionAttribute("Activity Universally Unique Identifier Reference")]
        public string Activity_Uuid { get; set; }
    }
    
    /// <summary>
    /// Datatypes used to describe prose
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYAssociated_ActivityRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Task_ASSEMBLYAssociated_ActivityRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup
    {
        
        /// <summary>
        /// This class mirrors the dependency remarks type member for member. Prose is split by
        /// element kind in the same way, and its relative order across kinds is lost when it is
        /// written back.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<OrderedListType> _ol;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<object> _hr;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<TableType> _table;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<ImageType> _img;
        
        /// <summary>
        /// Constructs a new Oscal_Assessment_Common_Task_ASSEMBLYAssociated_ActivityRemarks instance.
        /// </summary>
        public Oscal_Assessment_Common_Task_ASSEMBLYAssociated_ActivityRemarks()
        {
            // Each collection starts empty and non-null, which both deserialization through the
            // getters and the Count checks in the Specified properties rely on.
            this._h1 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._ul = new global::System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new global::System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new global::System.Collections.ObjectModel.Collection<PreformattedType>();
            // Entries in hr are untyped objects, and only their count affects whether hr is
            // written.
            this._hr = new global::System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new global::System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._table = new global::System.Collections.ObjectModel.Collection<TableType>();
            this._img = new global::System.Collections.ObjectModel.Collection<ImageType>();
        }
        
        /// <summary>
        /// Gets or sets the value of the h1 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h1")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H1
        {
            // Items are added to this instance during reading. The private setter is not used by
            // the serializer.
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
        /// Gets a value indicating whether the H1 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                // h1 is written only when the collection holds at least one item. An empty
                // collection produces no element.
                return (0 != this.H1.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the h2 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h2")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H2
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
        /// Gets a value indicating whether the H2 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                // h2 is written only when non-empty.
                return (0 != this.H2.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the h3 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h3")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H3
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
        /// Gets a value indicating whether the H3 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                // h3 is written only when non-empty.
                return (0 != this.H3.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the h4 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h4")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H4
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
        /// Gets a value indicating whether the H4 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                // h4 is written only when non-empty.
                return (0 != this.H4.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the h5 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h5")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H5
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
        /// Gets a value indicating whether the H5 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                // h5 is written only when non-empty.
                return (0 != this.H5.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the h6 collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h6")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H6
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
        /// Gets a value indicating whether the H6 collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                // h6 is written only when non-empty.
                return (0 != this.H6.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the ul collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("ul")]
        public global::System.Collections.ObjectModel.Collection<ListType> Ul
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
        /// Gets a value indicating whether the Ul collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                // ul is written only when non-empty.
                return (0 != this.Ul.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the ol collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("ol")]
        public global::System.Collections.ObjectModel.Collection<OrderedListType> Ol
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
        /// Gets a value indicating whether the Ol collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                // ol is written only when non-empty.
                return (0 != this.Ol.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the pre collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("pre")]
        public global::System.Collections.ObjectModel.Collection<PreformattedType> Pre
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
        /// Gets a value indicating whether the Pre collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                // pre is written only when non-empty.
                return (0 != this.Pre.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the hr collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("hr")]
        public global::System.Collections.ObjectModel.Collection<object> Hr
        {
            get
            {
                return this._hr;
            }
            private set
            {
                this._hr = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the Hr collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified
        {
            get
            {
                // hr is written only when at least one entry exists.
                return (0 != this.Hr.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the blockquote collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public global::System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote
        {
            get
            {
                return this._blockquote;
            }
            private set
            {
                this._blockquote = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the Blockquote collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified
        {
            get
            {
                // blockquote is written only when non-empty.
                return (0 != this.Blockquote.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the p collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("p")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> P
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
        /// Gets a value indicating whether the P collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                // p is written only when non-empty. If every collection is empty, the remarks
                // element is written with no content.
                return (0 != this.P.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the table collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("table")]
        public global::System.Collections.ObjectModel.Collection<TableType> Table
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
        /// Gets a value indicating whether the Table collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                // table is written only when non-empty.
                return (0 != this.Table.Count);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the img collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("img")]
        public global::System.Collections.ObjectModel.Collection<ImageType> Img
        {
            get
            {
                return this._img;
            }
            private set
            {
                this._img = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the Img collection is specified.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified
        {
            get
            {
                // img is written only when non-empty.
                return (0 != this.Img.Count);
            }
        }
    }
    
}
