namespace OSCAL_1_0_4_poam {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Task
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Task")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-task-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Assessment_Common_Task_ASSEMBLY
    {        
        /// <summary>
        ///Task Title
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]    
        public Oscal_Assessment_Common_Task_ASSEMBLYTitle Title
        {
            get; 
            set;
        }    
    
        /// <summary>
        ///Task Description
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("description")]    
        public Oscal_Assessment_Common_Task_ASSEMBLYDescription Description
        {
            get; 
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        /// <summary>
        ///Property
        ///</summary>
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool PropSpecified
        {
            get
            {
                return (this.Prop.Count != 0);
            }
        }
    
        public Oscal_Assessment_Common_Task_ASSEMBLY()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._dependency = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLYDependency>();
            this._task = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY>();
            this._associated_Activity = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLYAssociated_Activity>();
            this._subject = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY>();
            this._responsible_Role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        /// <summary>
        ///Link
        ///</summary>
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool LinkSpecified
        {
            get
            {
                return (this.Link.Count != 0);
            }
        }
    
        /// <summary>
        ///Event Timing
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("timing")]    
        public Oscal_Assessment_Common_Task_ASSEMBLYTiming Timing
        {
            get; 
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLYDependency> _dependency;
        
        /// <summary>
        ///Task Dependency
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("dependency")]    
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLYDependency> Dependency
        {
            get
            {
                return this._dependency;
            }
            private set
            {
                this._dependency = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]    
        public bool DependencySpecified
        {
            get
            {
                return (this.Dependency.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY> _task;
        
        /// <summary>
        ///Task
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("task")]    
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLY> Task
        {
            get
            {
                return this._task;
            }
            private set
            {
                this._task = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]    
        public bool TaskSpecified
        {
            get
            {
                return (this.Task.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLYAssociated_Activity> _associated_Activity;
        
        /// <summary>
        ///Associated Activity
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("associated-activity")]    
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Task_ASSEMBLYAssociated_Activity> Associated_Activity
        {
            get
            {
                return this._associated_Activity;
            }
            private set
            {
                this._associated_Activity = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]    
        public bool Associated_ActivitySpecified
        {
            get
            {
                return (this.Associated_Activity.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY> _subject;
        
        /// <summary>
        ///Assessment Subject
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("subject")]    
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY> Subject
        {
            get
            {
                return this._subject;
            }
            private set
            {
                this._subject = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]    
        public bool SubjectSpecified
        {
            get
            {
                return (this.Subject.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;
        
        /// <summary>
        ///Responsible Role
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]    
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool Responsible_RoleSpecified
        {
            get
            {
                return (this.Responsible_Role.Count != 0);
            }
        }
    
        /// <summary>
        ///Remarks
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]    
        [System.ComponentModel.DescriptionAttribute("Remarks")]    
        public Oscal_Assessment_Common_Task_ASSEMBLYRemarks Remarks
        {
            get; 
            set;
        }    
    
        /// <summary>
        ///Task Universally Unique Identifier
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]    
        [System.ComponentModel.DescriptionAttribute("Task Universally Unique Identifier")]    
        public string Uuid
        {
            get; 
            set;
        }    
    
        /// <summary>
        ///Task Type
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("type")]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]    
        [System.ComponentModel.DescriptionAttribute("Task Type")]    
        public string Type
        {
            get; 
            set;
        }
    }
    
    /// <summary>
    ///Task Title
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Task Title")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Assessment_Common_Task_ASSEMBLYTitle : MarkupLineType
    {        
    }
    
    /// <summary>
    ///Task Description
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Task Description")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public partial class Oscal_Assessment_Common_Task_ASSEMBLYDescription : MarkupMultilineType
    {        
    }
    
    /// <summary>
    ///Event Timing
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYTiming", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("Event Timing")]
    public partial class Oscal_Assessment_Common_Task_ASSEMBLYTiming
    {        
        /// <summary>
        ///On Date Condition
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("on-date")]    
        public Oscal_Assessment_Common_Task_ASSEMBLYTimingOn_Date On_Date
        {
            get; 
            set;
        }
    
        /// <summary>
        ///On Date Range Condition
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("within-date-range")]    
        public Oscal_Assessment_Common_Task_ASSEMBLYTimingWithin_Date_Range Within_Date_Range
        {
            get; 
            set;
        }
    
        /// <summary>
        ///Frequency Condition
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("at-frequency")]    
        public Oscal_Assessment_Common_Task_ASSEMBLYTimingAt_Frequency At_Frequency
        {
            get; 
            set;
        }
    }
    
    /// <summary>
    ///On Date Condition
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYTimingOn_Date", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("On Date Condition")]
    public partial class Oscal_Assessment_Common_Task_ASSEMBLYTimingOn_Date
    {        
        /// <summary>
        ///On Date Condition
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("date", DataType="dateTime")]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]    
        [System.ComponentModel.DescriptionAttribute("On Date Condition")]    
        public System.DateTime Date
        {
            get; 
            set;
        }
    }
    
    /// <summary>
    ///On Date Range Condition
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYTimingWithin_Date_Range", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("On Date Range Condition")]
    public partial class Oscal_Assessment_Common_Task_ASSEMBLYTimingWithin_Date_Range
    {        
        /// <summary>
        ///Start Date Condition
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("start", DataType="dateTime")]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]    
        [System.ComponentModel.DescriptionAttribute("Start Date Condition")]    
        public System.DateTime Start
        {
            get; 
            set;
        }    
    
        /// <summary>
        ///End Date Condition
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("end", DataType="dateTime")]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]    
        [System.ComponentModel.DescriptionAttribute("End Date Condition")]    
        public System.DateTime End
        {
            get; 
            set;
        }
    }
    
    /// <summary>
    ///Frequency Condition
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYTimingAt_Frequency", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("Frequency Condition")]
    public partial class Oscal_Assessment_Common_Task_ASSEMBLYTimingAt_Frequency
    {        
        /// <summary>
        ///Period
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("period")]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]    
        [System.ComponentModel.DescriptionAttribute("Period")]    
        public string Period
        {
            get; 
            set;
        }    
    
        /// <summary>
        ///Time Unit
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("unit")]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]    
        [System.ComponentModel.DescriptionAttribute("Time Unit")]    
        public string Unit
        {
            get; 
            set;
        }
    }
    
    /// <summary>
    ///Task Dependency
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYDependency", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("Task Dependency")]
    public partial class Oscal_Assessment_Common_Task_ASSEMBLYDependency
    {        
        /// <summary>
        ///Remarks
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]    
        [System.ComponentModel.DescriptionAttribute("Remarks")]    
        public Oscal_Assessment_Common_Task_ASSEMBLYDependencyRemarks Remarks
        {
            get; 
            set;
        }    
    
        /// <summary>
        ///Task Universally Unique Identifier Reference
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("task-uuid")]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]    
        [System.ComponentModel.DescriptionAttribute("Task Universally Unique Identifier Reference")]    
        public string Task_Uuid
        {
            get; 
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYDependencyRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class Oscal_Assessment_Common_Task_ASSEMBLYDependencyRemarks : IBlockElementGroup
    {        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H1Specified
        {
            get
            {
                return (this.H1.Count != 0);
            }
        }
    
        public Oscal_Assessment_Common_Task_ASSEMBLYDependencyRemarks()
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H2Specified
        {
            get
            {
                return (this.H2.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H3Specified
        {
            get
            {
                return (this.H3.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H4Specified
        {
            get
            {
                return (this.H4.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H5Specified
        {
            get
            {
                return (this.H5.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H6Specified
        {
            get
            {
                return (this.H6.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool PSpecified
        {
            get
            {
                return (this.P.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool UlSpecified
        {
            get
            {
                return (this.Ul.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool OlSpecified
        {
            get
            {
                return (this.Ol.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool PreSpecified
        {
            get
            {
                return (this.Pre.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool TableSpecified
        {
            get
            {
                return (this.Table.Count != 0);
            }
        }
    }
    
    /// <summary>
    ///Associated Activity
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYAssociated_Activity", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute("Associated Activity")]
    public partial class Oscal_Assessment_Common_Task_ASSEMBLYAssociated_Activity
    {        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;
        
        /// <summary>
        ///Property
        ///</summary>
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool PropSpecified
        {
            get
            {
                return (this.Prop.Count != 0);
            }
        }
    
        public Oscal_Assessment_Common_Task_ASSEMBLYAssociated_Activity()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._responsible_Role = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY>();
            this._subject = new System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;
        
        /// <summary>
        ///Link
        ///</summary>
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool LinkSpecified
        {
            get
            {
                return (this.Link.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> _responsible_Role;
        
        /// <summary>
        ///Responsible Role
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("responsible-role")]    
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Responsible_Role_ASSEMBLY> Responsible_Role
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool Responsible_RoleSpecified
        {
            get
            {
                return (this.Responsible_Role.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY> _subject;
        
        /// <summary>
        ///Assessment Subject
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("subject")]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]    
        public System.Collections.ObjectModel.Collection<Oscal_Assessment_Common_Assessment_Subject_ASSEMBLY> Subject
        {
            get
            {
                return this._subject;
            }
            private set
            {
                this._subject = value;
            }
        }
    
        /// <summary>
        ///Remarks
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("remarks")]    
        [System.ComponentModel.DescriptionAttribute("Remarks")]    
        public Oscal_Assessment_Common_Task_ASSEMBLYAssociated_ActivityRemarks Remarks
        {
            get; 
            set;
        }    
    
        /// <summary>
        ///Activity Universally Unique Identifier Reference
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("activity-uuid")]    
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]    
        [System.ComponentModel.DescriptionAttribute("Activity Universally Unique Identifier Reference")]    
        public string Activity_Uuid
        {
            get; 
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Task_ASSEMBLYAssociated_ActivityRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public partial class Oscal_Assessment_Common_Task_ASSEMBLYAssociated_ActivityRemarks : IBlockElementGroup
    {        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h1;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H1Specified
        {
            get
            {
                return (this.H1.Count != 0);
            }
        }
    
        public Oscal_Assessment_Common_Task_ASSEMBLYAssociated_ActivityRemarks()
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h2;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H2Specified
        {
            get
            {
                return (this.H2.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h3;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H3Specified
        {
            get
            {
                return (this.H3.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h4;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H4Specified
        {
            get
            {
                return (this.H4.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h5;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H5Specified
        {
            get
            {
                return (this.H5.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _h6;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool H6Specified
        {
            get
            {
                return (this.H6.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<BlockElementType> _p;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool PSpecified
        {
            get
            {
                return (this.P.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<ListType> _ul;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool UlSpecified
        {
            get
            {
                return (this.Ul.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<ListType> _ol;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool OlSpecified
        {
            get
            {
                return (this.Ol.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool PreSpecified
        {
            get
            {
                return (this.Pre.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]    
        private System.Collections.ObjectModel.Collection<TableType> _table;
        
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

        [System.Xml.Serialization.XmlIgnore()]    
        public bool TableSpecified
        {
            get
            {
                return (this.Table.Count != 0);
            }
        }
    }
}
