namespace OSCAL_1_0_0_complete_schema {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-profile-profile-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"Profile")]
    [System.Xml.Serialization.XmlRootAttribute("profile", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Profile_Profile_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Import_ASSEMBLY> _import;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> _back_Matter;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("metadata")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Metadata_Metadata_ASSEMBLY Metadata { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("import")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Import_ASSEMBLY> Import {
            get {
                return _import;
            }
            set {
                _import = value;
            }
        }

        public Oscal_Profile_Profile_ASSEMBLY() {
            _import = new System.Collections.ObjectModel.Collection<Oscal_Profile_Import_ASSEMBLY>();
            _back_Matter = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("merge")]
        public Oscal_Profile_Merge_ASSEMBLY Merge { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("modify")]
        public Oscal_Profile_Modify_ASSEMBLY Modify { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("back-matter")]
        [System.Xml.Serialization.XmlArrayItemAttribute("resource", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> Back_Matter {
            get {
                return _back_Matter;
            }
            private set {
                _back_Matter = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Back_MatterSpecified {
            get {
                return Back_Matter.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]" +
            "{12}")]
        [System.ComponentModel.DescriptionAttribute(@"Profile Universally Unique Identifier")]
        public string Uuid { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-profile-import-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"Import resource")]
    public class Oscal_Profile_Import_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY> _include_Controls;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY> _exclude_Controls;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("include-all")]
        public Oscal_Catalog_Common_Include_All_ASSEMBLY Include_All { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("include-controls")]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY> Include_Controls {
            get {
                return _include_Controls;
            }
            private set {
                _include_Controls = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Include_ControlsSpecified {
            get {
                return Include_Controls.Count != 0;
            }
        }

        public Oscal_Profile_Import_ASSEMBLY() {
            _include_Controls = new System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY>();
            _exclude_Controls = new System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("exclude-controls")]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY> Exclude_Controls {
            get {
                return _exclude_Controls;
            }
            private set {
                _exclude_Controls = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Exclude_ControlsSpecified {
            get {
                return Exclude_Controls.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\S(.*\S)?")]
        [System.ComponentModel.DescriptionAttribute(@"Catalog or Profile Reference")]
        public string Href { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-profile-select-control-by-id-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"Call")]
    public class Oscal_Profile_Select_Control_By_Id_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _with_Id;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLYMatching> _matching;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("with-id")]
        public System.Collections.ObjectModel.Collection<string> With_Id {
            get {
                return _with_Id;
            }
            set {
                _with_Id = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool With_IdSpecified {
            get {
                return With_Id.Count != 0;
            }
        }

        public Oscal_Profile_Select_Control_By_Id_ASSEMBLY() {
            _with_Id = new System.Collections.ObjectModel.Collection<string>();
            _matching = new System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLYMatching>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("with-child-controls")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DescriptionAttribute(@"Include contained controls with control")]
        public string With_Child_Controls { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matching")]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLYMatching> Matching {
            get {
                return _matching;
            }
            set {
                _matching = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MatchingSpecified {
            get {
                return Matching.Count != 0;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Profile_Select_Control_By_Id_ASSEMBLYMatching", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute(@"Match Controls by Pattern")]
    public class Oscal_Profile_Select_Control_By_Id_ASSEMBLYMatching {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("pattern")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\S(.*\S)?")]
        [System.ComponentModel.DescriptionAttribute(@"Pattern")]
        public string Pattern { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-profile-merge-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"Merge controls")]
    public class Oscal_Profile_Merge_ASSEMBLY {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("combine")]
        public Oscal_Profile_Merge_ASSEMBLYCombine Combine { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("flat")]
        public Oscal_Profile_Merge_ASSEMBLYFlat Flat { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("as-is")]
        public bool As_Is { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool As_IsSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("custom")]
        public Oscal_Profile_Merge_ASSEMBLYCustom Custom { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Profile_Merge_ASSEMBLYCombine", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute(@"Combination rule")]
    public class Oscal_Profile_Merge_ASSEMBLYCombine {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("method")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\S(.*\S)?")]
        [System.ComponentModel.DescriptionAttribute(@"Combination method")]
        public string Method { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Profile_Merge_ASSEMBLYFlat", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute(@"Flat")]
    public class Oscal_Profile_Merge_ASSEMBLYFlat {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Profile_Merge_ASSEMBLYCustom", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute(@"Custom grouping")]
    public class Oscal_Profile_Merge_ASSEMBLYCustom {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Group_ASSEMBLY> _group;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Insert_Controls_ASSEMBLY> _insert_Controls;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("group")]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Group_ASSEMBLY> Group {
            get {
                return _group;
            }
            set {
                _group = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupSpecified {
            get {
                return Group.Count != 0;
            }
        }

        public Oscal_Profile_Merge_ASSEMBLYCustom() {
            _group = new System.Collections.ObjectModel.Collection<Oscal_Profile_Group_ASSEMBLY>();
            _insert_Controls = new System.Collections.ObjectModel.Collection<Oscal_Profile_Insert_Controls_ASSEMBLY>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("insert-controls")]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Insert_Controls_ASSEMBLY> Insert_Controls {
            get {
                return _insert_Controls;
            }
            private set {
                _insert_Controls = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Insert_ControlsSpecified {
            get {
                return Insert_Controls.Count != 0;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-profile-group-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"Control group")]
    public class Oscal_Profile_Group_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_ASSEMBLY> _param;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Part_ASSEMBLY> _part;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Group_ASSEMBLY> _group;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Insert_Controls_ASSEMBLY> _insert_Controls;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Oscal_Profile_Group_ASSEMBLYTitle Title { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("param")]
        public System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_ASSEMBLY> Param {
            get {
                return _param;
            }
            private set {
                _param = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParamSpecified {
            get {
                return Param.Count != 0;
            }
        }

        public Oscal_Profile_Group_ASSEMBLY() {
            _param = new System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_ASSEMBLY>();
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _part = new System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Part_ASSEMBLY>();
            _group = new System.Collections.ObjectModel.Collection<Oscal_Profile_Group_ASSEMBLY>();
            _insert_Controls = new System.Collections.ObjectModel.Collection<Oscal_Profile_Insert_Controls_ASSEMBLY>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("part")]
        public System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Part_ASSEMBLY> Part {
            get {
                return _part;
            }
            private set {
                _part = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartSpecified {
            get {
                return Part.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("group")]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Group_ASSEMBLY> Group {
            get {
                return _group;
            }
            set {
                _group = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupSpecified {
            get {
                return Group.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("insert-controls")]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Insert_Controls_ASSEMBLY> Insert_Controls {
            get {
                return _insert_Controls;
            }
            private set {
                _insert_Controls = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Insert_ControlsSpecified {
            get {
                return Insert_Controls.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DescriptionAttribute(@"Group Identifier")]
        public string Id { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DescriptionAttribute(@"Group Class")]
        public string Class { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Profile_Group_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"Group Title")]
    public class Oscal_Profile_Group_ASSEMBLYTitle : MarkupLineDatatype {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-profile-insert-controls-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"Select controls")]
    public class Oscal_Profile_Insert_Controls_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY> _include_Controls;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY> _exclude_Controls;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("include-all")]
        public Oscal_Catalog_Common_Include_All_ASSEMBLY Include_All { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("include-controls")]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY> Include_Controls {
            get {
                return _include_Controls;
            }
            private set {
                _include_Controls = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Include_ControlsSpecified {
            get {
                return Include_Controls.Count != 0;
            }
        }

        public Oscal_Profile_Insert_Controls_ASSEMBLY() {
            _include_Controls = new System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY>();
            _exclude_Controls = new System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("exclude-controls")]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Select_Control_By_Id_ASSEMBLY> Exclude_Controls {
            get {
                return _exclude_Controls;
            }
            private set {
                _exclude_Controls = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Exclude_ControlsSpecified {
            get {
                return Exclude_Controls.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("order")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DescriptionAttribute(@"Order")]
        public string Order { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-profile-modify-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"Modify controls")]
    public class Oscal_Profile_Modify_ASSEMBLY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Modify_ASSEMBLYSet_Parameter> _set_Parameter;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Profile_Alter_ASSEMBLY> _alter;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("set-parameter")]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Modify_ASSEMBLYSet_Parameter> Set_Parameter {
            get {
                return _set_Parameter;
            }
            private set {
                _set_Parameter = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Set_ParameterSpecified {
            get {
                return Set_Parameter.Count != 0;
            }
        }

        public Oscal_Profile_Modify_ASSEMBLY() {
            _set_Parameter = new System.Collections.ObjectModel.Collection<Oscal_Profile_Modify_ASSEMBLYSet_Parameter>();
            _alter = new System.Collections.ObjectModel.Collection<Oscal_Profile_Alter_ASSEMBLY>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alter")]
        public System.Collections.ObjectModel.Collection<Oscal_Profile_Alter_ASSEMBLY> Alter {
            get {
                return _alter;
            }
            private set {
                _alter = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlterSpecified {
            get {
                return Alter.Count != 0;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Profile_Modify_ASSEMBLYSet_Parameter", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.DescriptionAttribute(@"Parameter Setting")]
    public class Oscal_Profile_Modify_ASSEMBLYSet_Parameter {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLY> _constraint;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Guideline_ASSEMBLY> _guideline;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _value;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("param-id")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DescriptionAttribute(@"Parameter ID")]
        public string Param_Id { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DescriptionAttribute(@"Parameter Class")]
        public string Class { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("depends-on")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DescriptionAttribute(@"Depends on")]
        public string Depends_On { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return Prop.Count != 0;
            }
        }

        public Oscal_Profile_Modify_ASSEMBLYSet_Parameter() {
            _prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            _link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
            _constraint = new System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLY>();
            _guideline = new System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Guideline_ASSEMBLY>();
            _value = new System.Collections.ObjectModel.Collection<string>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return _link;
            }
            set {
                _link = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return Link.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("label")]
        public Oscal_Profile_Modify_ASSEMBLYSet_ParameterLabel Label { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("usage")]
        public Oscal_Profile_Modify_ASSEMBLYSet_ParameterUsage Usage { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("constraint")]
        public System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Constraint_ASSEMBLY> Constraint {
            get {
                return _constraint;
            }
            set {
                _constraint = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstraintSpecified {
            get {
                return Constraint.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("guideline")]
        public System.Collections.ObjectModel.Collection<Oscal_Catalog_Common_Parameter_Guideline_ASSEMBLY> Guideline {
            get {
                return _guideline;
            }
            set {
                _guideline = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GuidelineSpecified {
            get {
                return Guideline.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("value")]
        public System.Collections.ObjectModel.Collection<string> Value {
            get {
                return _value;
            }
            private set {
                _value = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            get {
                return Value.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("select")]
        public Oscal_Catalog_Common_Parameter_Selection_ASSEMBLY Select { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Profile_Modify_ASSEMBLYSet_ParameterLabel", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"Parameter Label")]
    public class Oscal_Profile_Modify_ASSEMBLYSet_ParameterLabel : MarkupLineDatatype {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Profile_Modify_ASSEMBLYSet_ParameterUsage", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute(@"Parameter Usage Description")]
    public class Oscal_Profile_Modify_ASSEMBLYSet_ParameterUsage : MarkupMultilineDatatype {
    }
}
