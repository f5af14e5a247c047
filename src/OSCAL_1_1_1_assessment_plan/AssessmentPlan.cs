/*
 * Maps an OSCAL back-matter resource, with its citation, links, hashes, embedded Base64 content
 * and remarks, onto classes that XmlSerializer reads and writes as XML in the OSCAL namespace. A
 * resource holds optional single objects (title, description, citation, base64, remarks) plus
 * lists of props, document ids and rlinks, and each rlink holds its own list of hashes. Every list
 * is created empty in its owner's constructor and exposed through a getter with a private setter,
 * and a computed XxxSpecified flag reports Count != 0 so the serializer can leave out empty lists.
 * The Required and RegularExpression annotations state value rules but are checked only when a
 * DataAnnotations validator is run on an object, not while XML is read or written.
 */
namespace OSCAL_1_1_1_assessment_plan
{
    [global::System.Serializable()]
    [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Resource</b> : " +
        "A resource associated with content in the containing document instance. " +
        "A resource may be directly included in the document using base64 encoding or may point to one or more" +
        " equivalent internet resources.")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResource", Namespace="http://csrc.nist.gov/ns/oscal/1.0",
        AnonymousType=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataBackMatterAssemblyResource {
        
        /// <summary>
        /// Backing list for Prop. The property's setter is private, so during reading the
        /// serializer adds each prop element to the list it gets from the getter, and the list must
        /// already exist for that to work.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;
        
        /// <summary>
        /// Backing list for DocumentId. It must never be null, because DocumentIdSpecified reads
        /// its Count and would throw a NullReferenceException on a null list.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataDocumentIdField> _documentId;
        
        /// <summary>
        /// Backing list for Rlink, holding the rlink children in the order they were read.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResourceRlink> _rlink;

        /// <summary>
        /// Optional single title element. A null value writes no title element, and a document
        /// without one leaves this property null after reading.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("title")]
        public OscalMetadataBackMatterAssemblyResourceTitle Title {
            get;
            set;
        }
        
        /// <summary>
        /// Optional description with multiline markup. It has the same null handling as Title: null
        /// writes nothing, and an absent element reads back as null.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("description")]
        public OscalMetadataBackMatterAssemblyResourceDescription Description {
            get;
            set;
        }

        /// <summary>
        /// Every prop child element is added to this list on read. Callers can add, remove or clear
        /// items but cannot replace the list object, since only the class can use the setter.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("prop")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer treats a bool member named after another member plus "Specified" as that
        /// member's presence flag. Here the flag is computed from Count, so an empty Prop list
        /// writes no prop elements. Because it has no setter, reading leaves it alone, and
        /// XmlIgnore keeps the flag from appearing as its own element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        /// <summary>
        /// The serializer calls this parameterless constructor before filling an object, so all
        /// three lists exist before any element is added. The Specified properties can then read
        /// Count without a null check. A resource made with new and never filled writes none of
        /// these lists.
        /// </summary>
        public OscalMetadataBackMatterAssemblyResource() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._documentId = new System.Collections.ObjectModel.Collection<OscalMetadataDocumentIdField>();
            this._rlink = new System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResourceRlink>();
        }
        
        /// <summary>
        /// Zero or more document-id elements, handled with the same get-only list and Specified
        /// pattern as Prop.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("document-id")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataDocumentIdField> DocumentId {
            get {
                return _documentId;
            }
            private set {
                _documentId = value;
            }
        }
        
        /// <summary>
        /// False while the list is empty. For example, a resource with no document ids writes no
        /// document-id element at all.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentIdSpecified {
            get {
                return (this.DocumentId.Count != 0);
            }
        }

        /// <summary>
        /// Optional single citation. When one is present, its own Text member is marked Required,
        /// so a citation without text fails validation but still serializes.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("citation")]
        public OscalMetadataBackMatterAssemblyResourceCitation Citation {
            get;
            set;
        }
        
        /// <summary>
        /// Zero or more rlink elements, each giving an href to an outside copy of the resource
        /// along with optional hashes.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("rlink")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataBackMatterAssemblyResourceRlink> Rlink {
            get {
                return _rlink;
            }
            private set {
                _rlink = value;
            }
        }
        
        /// <summary>
        /// False for an empty Rlink list. For example, a resource that carries only embedded base64
        /// content writes no rlink element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RlinkSpecified {
            get {
                return (this.Rlink.Count != 0);
            }
        }

        /// <summary>
        /// Embedded content, written as one base64 element with filename and media-type attributes.
        /// No annotation here requires Base64 or any rlink, so a resource may carry either, both or
        /// neither.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("base64")]
        public OscalMetadataBackMatterAssemblyResourceBase64 Base64 {
            get;
            set;
        }
        
        /// <summary>
        /// Resource remarks use the block-markup class further below, which keeps separate lists of
        /// headings, paragraphs, lists and tables, rather than the OscalMetadataRemarksField type.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : A" +
            "dditional commentary about the containing object.")]
        [global::System.Xml.Serialization.XmlElementAttribute("remarks")]
        public OscalMetadataBackMatterAssemblyResourceRemarks Remarks {
            get;
            set;
        }
        
        /// <summary>
        /// The pattern needs the whole value to match: five hex groups of 8-4-4-4-12 digits, where
        /// the third group starts with 4 or 5 and the fourth with 8, 9, A or B. For example,
        /// "123e4567-e89b-42d3-a456-426614174000" passes, but the same value with "12d3" as its
        /// third group fails. The pattern lets null or empty through, which is why Required is
        /// added: it rejects null, empty and whitespace-only values.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Resource Universally Unique Id" +
            "entifier</b> : A unique identifier for a resource.")]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-" +
            "Fa-f]{12}")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        public string Uuid {
            get;
            set;
        }
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource Title</b> : An optional name given to the resource, which may be used by a tool for display and
    /// navigation.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Resource Title</b> : An optional" +
        " name given to the resource, which may be used by a tool for display and navigatio" +
        "n.")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataBackMatterAssemblyResourceTitle : MarkupLineDatatype {
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource Description</b> : An optional short summary of the resource used
    /// to indicate the purpose of the resource.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Resource Description</b> : " +
        "An optional short summary of the resource used to indicate the purpose of the re" +
        "source.")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataBackMatterAssemblyResourceDescription : MarkupMultilineDatatype {
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Citation</b> : An optional citation consisting of end note text using
    /// structured markup.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Citation</b> : " +
        "An optional citation consisting of end note text using structured markup.")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceCitation", Namespace="http://csrc.nist.gov/ns/oscal/1.0",
        AnonymousType=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataBackMatterAssemblyResourceCitation {
        
        /// <summary>
        /// Backing list for the citation's Prop. The constructor creates it so PropSpecified never
        /// reads Count on null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> _prop;

        /// <summary>
        /// The citation's text line. Required makes a null Text fail validation, but the serializer
        /// will still write a citation element without a text child.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute("text")]
        public OscalMetadataBackMatterAssemblyResourceCitationText Text {
            get;
            set;
        }
        
        /// <summary>
        /// Props attached to the citation itself, filled through the getter during reading like
        /// every other list here.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("prop")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly> Prop {
            get {
                return _prop;
            }
            private set {
                _prop = value;
            }
        }
        
        /// <summary>
        /// Lets the serializer skip prop elements under citation when the list is empty.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }
        
        /// <summary>
        /// Backing list for Link. Because it is XmlIgnore, where this field is declared has no
        /// effect on the XML; only the Link property is mapped.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> _link;
        
        /// <summary>
        /// Creates both lists so that reading can add to them and the Specified flags can read
        /// Count safely.
        /// </summary>
        public OscalMetadataBackMatterAssemblyResourceCitation() {
            this._prop = new System.Collections.ObjectModel.Collection<OscalMetadataPropertyAssembly>();
            this._link = new System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly>();
        }
        
        /// <summary>
        /// Zero or more link elements under citation, stored in the order they are read.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("link")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataLinkAssembly> Link {
            get {
                return _link;
            }
            private set {
                _link = value;
            }
        }
        
        /// <summary>
        /// False when no links were added. In that case no link element is written under the
        /// citation.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Citation Text</b> : A line of citation text.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Citation Text</b> : A" +
        " line of citation text.")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceCitationText", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataBackMatterAssemblyResourceCitationText : MarkupLineDatatype {
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Resource link</b> : A URL-based pointer to an external resource with an optional hash for verification and change
    /// detection.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Resource link</b> : A U" +
        "RL-based pointer to an external resource with an optional hash for ver" +
        "ification and change detection.")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceRlink", Namespace="http://csrc.nist.gov/ns/oscal/1.0",
        AnonymousType=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataBackMatterAssemblyResourceRlink {
        
        /// <summary>
        /// Backing list for Hash, created in the constructor for the same null-safety reason as the
        /// other lists.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<OscalMetadataHashField> _hash;
        
        /// <summary>
        /// Each hash element names its own algorithm, so one rlink can carry several digests of the
        /// same target, one per algorithm.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("hash")]
        public global::System.Collections.ObjectModel.Collection<OscalMetadataHashField> Hash {
            get {
                return _hash;
            }
            private set {
                _hash = value;
            }
        }
        
        /// <summary>
        /// An rlink with an empty Hash list writes only its href and media-type attributes.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HashSpecified {
            get {
                return (this.Hash.Count != 0);
            }
        }
        
        /// <summary>
        /// Only one list lives here; Href and MediaType start null until they are set or read.
        /// </summary>
        public OscalMetadataBackMatterAssemblyResourceRlink() {
            this._hash = new System.Collections.ObjectModel.Collection<OscalMetadataHashField>();
        }
        
        [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Hypertext Reference</b> : A " +
            "resolvable URL pointing to the referenced resource.")]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.Xml.Serialization.XmlAttributeAttribute("href")]
        public string Href {
            get;
            set;
        }
        
        /// <summary>
        /// Optional attribute. A null MediaType is not written, and the trim pattern applies only
        /// when a value is set.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Media Type</b> : A label that " +
            "indicates the nature of a resource, as a data serialization or" +
            " format.")]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [global::System.Xml.Serialization.XmlAttributeAttribute("media-type")]
        public string MediaType {
            get;
            set;
        }
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Hash</b> : A representation of a cryptographic digest generated
    /// over a resource using a specified hash algorithm.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Hash</b> : A representat" +
        "ion of a cryptographic digest generated over a resource using a specifi" +
        "ed hash algorithm.")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-hash-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataHashField {
        
        /// <summary>
        /// XmlText maps the element's own text content, the digest string, to this property rather
        /// than to a child element. The same trim pattern applies, so a digest surrounded by line
        /// breaks fails validation even though it reads in without error.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [global::System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get;
            set;
        }
        
        /// <summary>
        /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Hash algorithm</b> : The digest method by which
        /// a hash is derived.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Hash algorithm</b> : The" +
            " digest method by which a hash is derived.")]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.Xml.Serialization.XmlAttributeAttribute("algorithm")]
        public string Algorithm {
            // Required algorithm attribute, held as a plain string. The code only checks that it
            // is non-blank and trimmed, not that it names a known algorithm.
            get;
            set;
        }
    }

    [global::System.Serializable()]
    [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Base64</b> : A" +
        " resource encoded using the Base64 alphabet defined by RFC 2045.")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceBase64", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataBackMatterAssemblyResourceBase64 {
        
        /// <summary>
        /// With DataType base64Binary, the serializer writes these bytes as Base64 text and decodes
        /// that text back into bytes when reading. Callers therefore set raw bytes, not encoded
        /// text.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Za-z+/]+={0,2}")]
        [global::System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value {
            get;
            set;
        }

        /// <summary>
        /// The name must start with a letter or underscore and continue with letters, digits, dots,
        /// hyphens or underscores. For example, "report-1.pdf" and "_data" pass, while "1report"
        /// and "my file.txt" fail. Null is allowed because no Required is present.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">File Name</b> : Name " +
            "of the file before it was encoded as Base64 to be embedded in a resource. Th" +
            "is is the name that will be assigned to the file when the file is decoded.")]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
        [global::System.Xml.Serialization.XmlAttributeAttribute("filename")]
        public string Filename {
            get;
            set;
        }
        
        /// <summary>
        /// Optional media type for the embedded bytes, with the same trim rule as the rlink's
        /// MediaType.
        /// </summary>
        [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Media Type</b> : A label that " +
            "indicates the nature of a resource, as a data serialization or" +
            " format.")]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
        [global::System.Xml.Serialization.XmlAttributeAttribute("media-type")]
        public string MediaType {
            get;
            set;
        }
    }

    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("OscalMetadataBackMatterAssemblyResourceRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0",
        AnonymousType=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataBackMatterAssemblyResourceRemarks : IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
        
        /// <summary>
        /// The class keeps one backing list per block element name. The six heading lists, h1 to
        /// h6, all hold InlineMarkupType items, and _p uses the same item type.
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
        
        /// <summary>
        /// Unordered and ordered lists use separate item types, ListType and OrderedListType, so ul
        /// and ol elements land in different lists.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<ListType> _ul;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<OrderedListType> _ol;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private global::System.Collections.ObjectModel.Collection<PreformattedType> _pre;
        
        /// <summary>
        /// Items of type object, one per hr element read. No typed content is modelled for this
        /// element.
        /// </summary>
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
        /// Each h1 child is added to this list; the other element names below follow the same
        /// get-only list pattern.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("h1")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
            get {
                return _h1;
            }
            private set {
                _h1 = value;
            }
        }
        
        /// <summary>
        /// Like every flag in this class, this is true only when at least one item is present; an
        /// empty list writes no elements of that name.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified {
            get {
                return (this.H1.Count != 0);
            }
        }
        
        /// <summary>
        /// Creates all 14 lists up front. Each Specified flag reads Count, and the serializer adds
        /// into these instances rather than replacing them, so none of them may be null.
        /// </summary>
        public OscalMetadataBackMatterAssemblyResourceRemarks() {
            this._h1 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h2 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h3 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h4 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h5 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._h6 = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._ul = new System.Collections.ObjectModel.Collection<ListType>();
            this._ol = new System.Collections.ObjectModel.Collection<OrderedListType>();
            this._pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this._hr = new System.Collections.ObjectModel.Collection<object>();
            this._blockquote = new System.Collections.ObjectModel.Collection<BlockQuoteType>();
            this._p = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
            this._table = new System.Collections.ObjectModel.Collection<TableType>();
            this._img = new System.Collections.ObjectModel.Collection<ImageType>();
        }

        [global::System.Xml.Serialization.XmlElementAttribute("h2")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
            get {
                return _h2;
            }
            private set {
                _h2 = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified {
            get {
                return (this.H2.Count != 0);
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("h3")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
            get {
                return _h3;
            }
            private set {
                _h3 = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified {
            get {
                return (this.H3.Count != 0);
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("h4")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
            get {
                return _h4;
            }
            private set {
                _h4 = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified {
            get {
                return (this.H4.Count != 0);
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("h5")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
            get {
                return _h5;
            }
            private set {
                _h5 = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified {
            get {
                return (this.H5.Count != 0);
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("h6")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
            get {
                return _h6;
            }
            private set {
                _h6 = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified {
            get {
                return (this.H6.Count != 0);
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("ul")]
        public global::System.Collections.ObjectModel.Collection<ListType> Ul {
            get {
                return _ul;
            }
            private set {
                _ul = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified {
            get {
                return (this.Ul.Count != 0);
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("ol")]
        public global::System.Collections.ObjectModel.Collection<OrderedListType> Ol {
            get {
                return _ol;
            }
            private set {
                _ol = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified {
            get {
                return (this.Ol.Count != 0);
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("pre")]
        public global::System.Collections.ObjectModel.Collection<PreformattedType> Pre {
            get {
                return _pre;
            }
            private set {
                _pre = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified {
            get {
                return (this.Pre.Count != 0);
            }
        }
        
        /// <summary>
        /// The getter returns the list of hr items; callers add an object to it to have an hr
        /// element written.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("hr")]
        public global::System.Collections.ObjectModel.Collection<object> Hr {
            get {
                return _hr;
            }
            private set {
                _hr = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HrSpecified {
            get {
                return (this.Hr.Count != 0);
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("blockquote")]
        public global::System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
            get {
                return _blockquote;
            }
            private set {
                _blockquote = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockquoteSpecified {
            get {
                return (this.Blockquote.Count != 0);
            }
        }

        /// <summary>
        /// Paragraph content, sharing InlineMarkupType with the headings, so paragraphs and
        /// headings hold the same kind of inline markup.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("p")]
        public global::System.Collections.ObjectModel.Collection<InlineMarkupType> P {
            get {
                return _p;
            }
            private set {
                _p = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified {
            get {
                return (this.P.Count != 0);
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("table")]
        public global::System.Collections.ObjectModel.Collection<TableType> Table {
            get {
                return _table;
            }
            private set {
                _table = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return (this.Table.Count != 0);
            }
        }
        
        /// <summary>
        /// Image entries, each an ImageType item, written as img elements when the list is not
        /// empty.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("img")]
        public global::System.Collections.ObjectModel.Collection<ImageType> Img {
            get {
                return _img;
            }
            private set {
                _img = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImgSpecified {
            get {
                return (this.Img.Count != 0);
            }
        }
    }
    
    /// <summary>
    /// <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing
    /// object.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additiona" +
        "l commentary about the containing object.")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-remarks-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OscalMetadataRemarksField : MarkupMultilineDatatype {
    }
}
