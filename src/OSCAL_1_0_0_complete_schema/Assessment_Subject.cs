#pragma warning disable

namespace OSCAL_1_0_0_complete_schema
{
    /// <summary>
    /// <para xml:lang="en">This is a prose description determining the assessment subject within the parent structure.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Include Subjects Description")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute(@"code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Assessment_Subject_ASSEMBLYDescription : MarkupMultilineDatatype
    {
    }

    /// <summary>
    /// <para xml:lang="en">Select an assessment subject from the containing parent structure.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Select Assessment Subject")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute(@"code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-select-subject-by-id-ASSEMBLY", Namespace=@"http://csrc.nist.gov/ns/oscal/1.0")]
    public class Oscal_Assessment_Common_Select_Subject_By_Id_ASSEMBLY
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        /// <summary>
        /// <para xml:lang="en">Properties of the selected assessment subject.</para>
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
        /// Gets a value indicating whether the Prop collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return Prop.Count != 0;
            }
        }

        public Oscal_Assessment_Common_Select_Subject_By_Id_ASSEMBLY()
        {
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }

        /// <summary>
        /// <para xml:lang="en">A reference to a local or remote resource.</para>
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
        /// Gets a value indicating whether the Link collection is specified (has one or more items within it)
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return Link.Count != 0;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Additional commentary about the containing object.</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Assessment_Common_Select_Subject_By_Id_ASSEMBLYRemarks Remarks
        {
            get;
            set;
        }

        /// <summary>
        /// <para xml:lang="en">Used to select an assessment subject by its identifier.</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Subject Universally Unique Identifier Reference")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("subject-uuid")]
        public string Subject_Uuid
        {
            get;
            set;
        }

        /// <summary>
        /// <para xml:lang="en">The type of assessment subject, such as a component type, inventory type, system user type, or statement.</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Subject Universally Unique Identifier Reference Type")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type
        {
            get;
            set;
        }
    }
}
