/*
 * Defines the XML-serializable model of an OSCAL assessment part: a named, optionally titled
 * section whose content is held in one collection per allowed child element name, including
 * further parts. Parts nest inside each other without limit. XmlSerializer creates an instance
 * through the parameterless constructor, fills the collections through their getters, and assigns
 * the attributes and title through public setters. When writing, each paired Specified flag leaves
 * out an element name whose collection is empty. The DataAnnotations attributes are checked only
 * when a caller runs System.ComponentModel.DataAnnotations.Validator; XmlSerializer does not
 * enforce them.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_results
{
    /// <summary>
    /// Maps to the schema type named in XmlType inside the OSCAL namespace, so that name and
    /// namespace must match the XML being read. The class implements the block, heading, list and
    /// text group interfaces so it can stand where those groups are expected. Every child element
    /// name has its own collection, and items keep their order only within that collection. The
    /// model records no order between different kinds, such as a p written between two ul elements.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-assessment-part-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Assessment Part</b> : A partition of an assessment plan or results or a child of another part.")]
    public class OscalAssessmentCommonAssessmentPartAssembly : global::OSCAL_1_1_1_assessment_results.IBlockElementGroup, global::OSCAL_1_1_1_assessment_results.IHeadingBlockElementGroup, global::OSCAL_1_1_1_assessment_results.IListsGroup, global::OSCAL_1_1_1_assessment_results.IBlockTextGroup
    {
        /// <summary>
        /// Optional single title element. A null Title is left out on write, and Title stays null
        /// after reading XML that has no title element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalAssessmentCommonAssessmentPartAssemblyTitle Title { get; set; }

        /// <summary>
        /// Optional uuid attribute. The pattern takes 8-4-4-4-12 hex groups whose third group
        /// starts with 4 or 5 and fourth with 8, 9, A or B, in either case. With version digit 1 in
        /// the third group, validation fails. RegularExpressionAttribute treats null or empty as
        /// valid, so a part without a uuid still validates.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Identifier</b> : A machine-oriented, globally unique identifier with cross-instance scope that can be used to reference this part elsewhere in this or other OSCAL instances. The locally defined UUID of the part can be used to reference the data item locally or globally (e.g., in an ported OSCAL instance). This UUID should be assigned per-subject, which means it should be consistently used to identify the same subject across revisions of the document.")]
        [RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        [global::System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid { get; set; }

        /// <summary>
        /// The only member marked Required here. With the default settings, Validator rejects null,
        /// empty or whitespace-only names. The pattern requires a letter or underscore first, then
        /// letters, digits, '.', '-' or '_'. A name such as "objective-1" matches, while
        /// "1objective" fails on its first character.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Name</b> : A textual label that uniquely identifies the part's semantic type.")]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [Required]
        [global::System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// Optional ns attribute qualifying Name. The pattern needs a scheme of a letter then at
        /// least one letter, digit, '+', '-' or '.', then a colon, then text ending in a non-space
        /// character. A value with no colon, or ending in a space, fails.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Namespace</b> : A namespace qualifying the part's name. This allows different organizations to associate distinct semantics with the same name.")]
        [RegularExpression("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
        [global::System.Xml.Serialization.XmlAttributeAttribute("ns")]
        public string Ns { get; set; }

        /// <summary>
        /// Optional class attribute. It uses the same token pattern as Name, but unlike Name it is
        /// not Required, so null passes validation.
        /// </summary>
        [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Class</b> : A textual label that provides a sub-type or characterization of the part's name. This can be used to further distinguish or discriminate between the semantics of multiple parts of the same control with the same name and ns.")]
        [RegularExpression("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [global::System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }

        /// <summary>
        /// Backing store for Prop. It is assigned in the constructor and is never left null by the
        /// shown code.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        /// <summary>
        /// The setter is private, so XmlSerializer reads the prop elements by getting this
        /// collection and adding to it. That only works because the constructor has already created
        /// it. Callers also add properties through the getter.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("prop")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop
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
        /// XmlSerializer checks a member's Specified property before writing it. This one is false
        /// for an empty collection, so no prop element is written. It has no setter, so reading
        /// never changes it, and it always reflects the current count.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return this.Prop.Count != 0;
            }
        }

        /// <summary>
        /// Creates every collection before anything else touches the object. The Specified getters
        /// dereference these collections and the serializer adds into them. New and freshly
        /// deserialized parts therefore start with all Specified flags false until items are added.
        /// </summary>
        public OscalAssessmentCommonAssessmentPartAssembly()
        {
            this._prop = new global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._h1 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._ul = new global::System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new global::System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new global::System.Collections.ObjectModel.Collection<PreformattedType>();
            this._hr = new global::System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new global::System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new global::System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._table = new global::System.Collections.ObjectModel.Collection<TableType>();
            this._img = new global::System.Collections.ObjectModel.Collection<ImageType>();
            this._part = new global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly>();
            this._link = new global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }

        /// <summary>
        /// Backing store for first-level headings. It has the same lifecycle as the other
        /// collections: it is created in the constructor and is never replaced by shown code.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;

        /// <summary>
        /// Each h1 element read becomes one InlineMarkupType item, appended in the order it appears
        /// in the XML. Writing emits one h1 element per item.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h1")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H1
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
        /// False while H1 is empty, which suppresses h1 output. The same count-based rule repeats
        /// for h2 through h6 and for every other collection in this class.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified
        {
            get
            {
                return this.H1.Count != 0;
            }
        }

        /// <summary>
        /// The h2 through h6 collections mirror h1 exactly, differing only in element name. A
        /// change to one heading level's handling usually needs the same change at every level.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified
        {
            get
            {
                return this.H2.Count != 0;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified
        {
            get
            {
                return this.H3.Count != 0;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified
        {
            get
            {
                return this.H4.Count != 0;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified
        {
            get
            {
                return this.H5.Count != 0;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified
        {
            get
            {
                return this.H6.Count != 0;
            }
        }

        /// <summary>
        /// Backing store for unordered lists. Its item type, ListType, differs from the
        /// ordered-list type below.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<ListType> _ul;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified
        {
            get
            {
                return this.Ul.Count != 0;
            }
        }

        /// <summary>
        /// Ordered lists have their own item type, OrderedListType, so ol and ul items cannot be
        /// mixed in one collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OrderedListType> _ol;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified
        {
            get
            {
                return this.Ol.Count != 0;
            }
        }

        /// <summary>
        /// Backing store for preformatted blocks, one PreformattedType per pre element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<PreformattedType> _pre;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified
        {
            get
            {
                return this.Pre.Count != 0;
            }
        }

        /// <summary>
        /// Typed as object because hr carries no modelled content. The number of items decides how
        /// many hr elements are written, and an empty collection writes none.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<object> _hr;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified
        {
            get
            {
                return this.Hr.Count != 0;
            }
        }

        /// <summary>
        /// Backing store for quoted blocks, one BlockQuoteType per blockquote element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified
        {
            get
            {
                return this.Blockquote.Count != 0;
            }
        }

        /// <summary>
        /// Paragraphs share InlineMarkupType with the headings, so only the collection an item sits
        /// in decides whether it is written as p or as a heading.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<InlineMarkupType> _p;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified
        {
            get
            {
                return this.P.Count != 0;
            }
        }

        /// <summary>
        /// Backing store for tables, one TableType per table element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<TableType> _table;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified
        {
            get
            {
                return this.Table.Count != 0;
            }
        }

        /// <summary>
        /// Backing store for images, one ImageType per img element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<ImageType> _img;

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

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified
        {
            get
            {
                return this.Img.Count != 0;
            }
        }

        /// <summary>
        /// Holds child parts of this same class, which is what makes the model recursive. Each
        /// child's constructor creates its own collections, so nesting depth is limited only by the
        /// input.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly> _part;

        /// <summary>
        /// Reading a nested part element runs the full constructor and member mapping again for
        /// that child before it is added here. A part tree is therefore deserialized depth-first.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("part")]
        public global::System.Collections.ObjectModel.Collection<OscalAssessmentCommonAssessmentPartAssembly> Part
        {
            get
            {
                return this._part;
            }
            private set
            {
                this._part = value;
            }
        }

        /// <summary>
        /// False when there are no child parts. A leaf part then writes no part elements, while its
        /// own attributes and content are still written.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartSpecified
        {
            get
            {
                return this.Part.Count != 0;
            }
        }

        /// <summary>
        /// Backing store for links. Like the others, it is created in the constructor and only
        /// filled through the getter.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;

        [global::System.Xml.Serialization.XmlElementAttribute("link")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link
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
        /// False for an empty Link collection, so a part without links writes no link element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return this.Link.Count != 0;
            }
        }
    }

    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalAssessmentCommonAssessmentPartAssemblyTitle", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Part Title</b> : A name given to the part, which may be used by a tool for display and navigation.")]
    public class OscalAssessmentCommonAssessmentPartAssemblyTitle : global::OSCAL_1_1_1_assessment_results.MarkupLineDatatype
    {
    }
}
