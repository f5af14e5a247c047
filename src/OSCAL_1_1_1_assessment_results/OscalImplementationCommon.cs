using System;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Xml;
namespace OSCAL_1_1_1_assessment_results {
/// <summary>
///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Set Parameter Value</b> : Identifies the parameter that will be set by the enclosed value.
/// </summary>
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Set Parameter Value</b> : Identifies the parameter that will be set by the enclosed value.")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-set-parameter-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public partial class OscalImplementationCommonSetParameterAssembly {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<string> _value;

    [System.Xml.Serialization.XmlElementAttribute("value")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
    public System.Collections.ObjectModel.Collection<string> Value {
        get {
            return this._value;
        }
        private set {
            this._value = value;
        }
    }
    
    public OscalImplementationCommonSetParameterAssembly() {
        this._value = new System.Collections.ObjectModel.Collection<string>();
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Remarks</b> : Additional commentary about the containing object.
    ///</summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
    [System.Xml.Serialization.XmlElementAttribute("remarks")]
    public OscalImplementationCommonSetParameterAssemblyRemarks Remarks {
        get;
        set;
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Parameter ID</b> : A human-oriented reference to a parameter within a
    /// control, who's catalog has been imported into the current
    /// implementation context.
    ///</summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Parameter ID</b> : A " +
        "human-oriented reference to a parameter within a control," +
        " who\'s catalog has been imported into the current implemen" +
        "tation context.")]
    [System.Xml.Serialization.XmlAttributeAttribute("param-id")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\p{L}|_)(\\p{L}|\\p{N}|[.\\-_])*")]
    public string ParamId {
        get;
        set;
    }
}

[System.Xml.Serialization.XmlTypeAttribute("OscalImplementationCommonSetParameterAssemblyRemarks", AnonymousType=true, Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class OscalImplementationCommonSetParameterAssemblyRemarks :  IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h1;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h2;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h3;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h4;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h5;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _h6;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<ListType> _ul;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OrderedListType> _ol;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<PreformattedType> _pre;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<object> _hr;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<BlockQuoteType> _blockquote;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _p;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<TableType> _table;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<ImageType> _img;

    [System.Xml.Serialization.XmlElementAttribute("h1")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H1 {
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
            return (this.H1.Count != 0);
        }
    }
    
    public OscalImplementationCommonSetParameterAssemblyRemarks() {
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

    [System.Xml.Serialization.XmlElementAttribute("h2")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H2 {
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
            return (this.H2.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("h3")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H3 {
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
            return (this.H3.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("h4")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H4 {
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
            return (this.H4.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("h5")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H5 {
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
            return (this.H5.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("h6")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> H6 {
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
            return (this.H6.Count != 0);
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
            return (this.Ul.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("ol")]
    public System.Collections.ObjectModel.Collection<OrderedListType> Ol {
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
            return (this.Ol.Count != 0);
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
            return (this.Pre.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("hr")]
    public System.Collections.ObjectModel.Collection<object> Hr {
        get {
            return this._hr;
        }
        private set {
            this._hr = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool HrSpecified {
        get {
            return (this.Hr.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("blockquote")]
    public System.Collections.ObjectModel.Collection<BlockQuoteType> Blockquote {
        get {
            return this._blockquote;
        }
        private set {
            this._blockquote = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BlockquoteSpecified {
        get {
            return (this.Blockquote.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("p")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> P {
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
            return (this.P.Count != 0);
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
            return (this.Table.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("img")]
    public System.Collections.ObjectModel.Collection<ImageType> Img {
        get {
            return this._img;
        }
        private set {
            this._img = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ImgSpecified {
        get {
            return (this.Img.Count != 0);
        }
    }
}

/// <summary>
///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">System Identification</b> : A human-oriented, globally unique identifier
/// with cross-instance scope that can be used to reference this system
/// identification property elsewhere in this or other OSCAL instances. When
/// referencing an externally defined system identification, the system
/// identification must be used in the context of the external / imported
/// OSCAL instance (e.g., uri-reference). This string should be assigned
/// per-subject, which means it should be consistently used to identify the
/// same system across revisions of the document.
///</summary>
[System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">System Identification</b> : A human-oriented, globally unique ident" +
    "ifier with cross-instance scope that can be used to reference this system id" +
    "entification property elsewhere in this or other OSCAL instances. When refer" +
    "encing an externally defined system identification, the system identificatio" +
    "n must be used in the context of the external / imported OSCAL instance (e.g" +
    "., uri-reference). This string should be assigned per-subject, which means it" +
    " should be consistently used to identify the same system across revisions of" +
    " the document.")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-system-id-FIELD", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public partial class OscalImplementationCommonSystemIdField {

    [System.Xml.Serialization.XmlTextAttribute()]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\S(.*\\S)?")]
    public string Value {
        get;
        set;
    }

    /// <summary>
    ///  <b xmlns="http://csrc.nist.gov/ns/oscal/1.0">Identification System
    /// Type</b> : Identifies the identification system from which
    /// the provided identifier was assigned.
    ///</summary>
    [System.ComponentModel.DescriptionAttribute("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Identification System T" +
        "ype</b> : Identifies the identification system from wh" +
        "ich the provided identifier was assigned.")]
    [System.Xml.Serialization.XmlAttributeAttribute("identifier-type")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z][a-zA-Z0-9+\\-.]+:.*\\S")]
    public string IdentifierType {
        get;
        set;
    }
}
}
