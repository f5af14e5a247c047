using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;


namespace OSCAL_1_0_4_poam
{


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("inlineMarkupType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public class InlineMarkupType : IPhraseInlineMarkupGroup {
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _code;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _em;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _i;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _b;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _strong;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _sub;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _sup;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _q;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InsertType> _insert;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<AnchorType> _a;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("code")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Code {
        get {
            return this._code;
        }
        private set {
            this._code = value;
        }
    }

    [XmlIgnore]
    public bool CodeSpecified {
        get { return this.Code.Count != 0; }
    }
    
    /// <remarks/>
    public InlineMarkupType() {
        this._code = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._em = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._i = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._b = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._strong = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._sub = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._sup = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._q = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._insert = new System.Collections.ObjectModel.Collection<InsertType>();
        this._a = new System.Collections.ObjectModel.Collection<AnchorType>();
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("em")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Em {
        get {
            return this._em;
        }
        private set {
            this._em = value;
        }
    }

    [XmlIgnore]
    public bool EmSpecified {
        get { return this.Em.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("i")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> I {
        get {
            return this._i;
        }
        private set {
            this._i = value;
        }
    }

    [XmlIgnore]
    public bool ISpecified {
        get { return this.I.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("b")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> B {
        get {
            return this._b;
        }
        private set {
            this._b = value;
        }
    }

    [XmlIgnore]
    public bool BSpecified {
        get { return this.B.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("strong")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Strong {
        get {
            return this._strong;
        }
        private set {
            this._strong = value;
        }
    }

    [XmlIgnore]
    public bool StrongSpecified {
        get { return this.Strong.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sub")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Sub {
        get {
            return this._sub;
        }
        private set {
            this._sub = value;
        }
    }

    [XmlIgnore]
    public bool SubSpecified {
        get { return this.Sub.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sup")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Sup {
        get {
            return this._sup;
        }
        private set {
            this._sup = value;
        }
    }

    [XmlIgnore]
    public bool SupSpecified {
        get { return this.Sup.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("q")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Q {
        get {
            return this._q;
        }
        private set {
            this._q = value;
        }
    }

    [XmlIgnore]
    public bool QSpecified {
        get { return this.Q.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("insert")]
    public System.Collections.ObjectModel.Collection<InsertType> Insert {
        get {
            return this._insert;
        }
        private set {
            this._insert = value;
        }
    }

    [XmlIgnore]
    public bool InsertSpecified {
        get { return this.Insert.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("a")]
    public System.Collections.ObjectModel.Collection<AnchorType> A {
        get {
            return this._a;
        }
        private set {
            this._a = value;
        }
    }

    [XmlIgnore]
    public bool ASpecified {
        get { return this.A.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public string[] Text { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("insertType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.ComponentModel.DescriptionAttribute("An insert can be used to identify a placeholder for dynamically inserting text relat" +
    "ed to a specific object, which is referenced by the object\'s identifier using an" +
    "")]
public class InsertType {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("type")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.ComponentModel.DescriptionAttribute("The type of object to include from (e.g., parameter, control, component, role, etc.)")]
    public string Type { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("id-ref")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.ComponentModel.DescriptionAttribute("The identity of the object to insert a value for. The identity will be selected from" +
    " the index of objects of the specified")]
    public string Id_Ref { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("anchorType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
public class AnchorType : IPhraseInlineMarkupGroup {
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _code;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _em;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _i;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _b;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _strong;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _sub;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _sup;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InlineMarkupType> _q;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<InsertType> _insert;
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<AnchorType> _a;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("code")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Code {
        get {
            return this._code;
        }
        private set {
            this._code = value;
        }
    }

    [XmlIgnore]
    public bool CodeSpecified {
        get { return this.Code.Count != 0; }
    }
    
    /// <remarks/>
    public AnchorType() {
        this._code = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._em = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._i = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._b = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._strong = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._sub = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._sup = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._q = new System.Collections.ObjectModel.Collection<InlineMarkupType>();
        this._insert = new System.Collections.ObjectModel.Collection<InsertType>();
        this._a = new System.Collections.ObjectModel.Collection<AnchorType>();
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("em")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Em {
        get {
            return this._em;
        }
        private set {
            this._em = value;
        }
    }

    [XmlIgnore]
    public bool EmSpecified {
        get { return this.Em.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("i")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> I {
        get {
            return this._i;
        }
        private set {
            this._i = value;
        }
    }

    [XmlIgnore]
    public bool ISpecified {
        get { return this.I.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("b")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> B {
        get {
            return this._b;
        }
        private set {
            this._b = value;
        }
    }

    [XmlIgnore]
    public bool BSpecified {
        get { return this.B.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("strong")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Strong {
        get {
            return this._strong;
        }
        private set {
            this._strong = value;
        }
    }

    [XmlIgnore]
    public bool StrongSpecified {
        get { return this.Strong.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sub")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Sub {
        get {
            return this._sub;
        }
        private set {
            this._sub = value;
        }
    }

    [XmlIgnore]
    public bool SubSpecified {
        get { return this.Sub.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sup")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Sup {
        get {
            return this._sup;
        }
        private set {
            this._sup = value;
        }
    }

    [XmlIgnore]
    public bool SupSpecified {
        get { return this.Sup.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("q")]
    public System.Collections.ObjectModel.Collection<InlineMarkupType> Q {
        get {
            return this._q;
        }
        private set {
            this._q = value;
        }
    }

    [XmlIgnore]
    public bool QSpecified {
        get { return this.Q.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("insert")]
    public System.Collections.ObjectModel.Collection<InsertType> Insert {
        get {
            return this._insert;
        }
        private set {
            this._insert = value;
        }
    }

    [XmlIgnore]
    public bool InsertSpecified {
        get { return this.Insert.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("a")]
    public System.Collections.ObjectModel.Collection<AnchorType> A {
        get {
            return this._a;
        }
        private set {
            this._a = value;
        }
    }

    [XmlIgnore]
    public bool ASpecified {
        get { return this.A.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("href")]
    public string Href { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public string[] Text { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Metadata_ASSEMBLYRevisions", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
public class Oscal_Metadata_Metadata_ASSEMBLYRevisions {
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY> _revision;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("revision")]
    public System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY> Revision {
        get {
            return this._revision;
        }
        private set {
            this._revision = value;
        }
    }

    [XmlIgnore]
    public bool RevisionSpecified {
        get { return this.Revision.Count != 0; }
    }
    
    /// <remarks/>
    public Oscal_Metadata_Metadata_ASSEMBLYRevisions() {
        this._revision = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Revision_ASSEMBLY>();
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-revision-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.ComponentModel.DescriptionAttribute("Revision History Entry")]
public class Oscal_Metadata_Revision_ASSEMBLY {
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("title")]
    public Oscal_Metadata_Revision_ASSEMBLYTitle Title { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("published", DataType="dateTime")]
    public System.DateTime Published { get; set; }
    
    [XmlIgnore]
    public bool PublishedSpecified { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("last-modified", DataType="dateTime")]
    public System.DateTime Last_Modified { get; set; }
    
    [XmlIgnore]
    public bool Last_ModifiedSpecified { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("version")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    public string Version { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("oscal-version")]
    public string Oscal_Version { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("prop")]
    public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
        get {
            return this._prop;
        }
        private set {
            this._prop = value;
        }
    }

    [XmlIgnore]
    public bool PropSpecified {
        get { return this.Prop.Count != 0; }
    }
    
    /// <remarks/>
    public Oscal_Metadata_Revision_ASSEMBLY() {
        this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
        this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("link")]
    public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
        get {
            return this._link;
        }
        private set {
            this._link = value;
        }
    }

    [XmlIgnore]
    public bool LinkSpecified {
        get { return this.Link.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("remarks")]
    [System.ComponentModel.DescriptionAttribute("Remarks")]
    public Oscal_Metadata_Revision_ASSEMBLYRemarks Remarks { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Revision_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.ComponentModel.DescriptionAttribute("Document Title")]
public class Oscal_Metadata_Revision_ASSEMBLYTitle : MarkupLineType {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-property-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
[System.ComponentModel.DescriptionAttribute("Property")]
public class Oscal_Metadata_Property_ASSEMBLY {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("remarks")]
    [System.ComponentModel.DescriptionAttribute("Remarks")]
    public Oscal_Metadata_Property_ASSEMBLYRemarks Remarks { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("name")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.ComponentModel.DescriptionAttribute("Property Name")]
    public string Name { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
    [System.ComponentModel.DescriptionAttribute("Property Universally Unique Identifier")]
    public string Uuid { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("ns")]
    [System.ComponentModel.DescriptionAttribute("Property Namespace")]
    public string Ns { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("value")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.ComponentModel.DescriptionAttribute("Property Value")]
    public string Value { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("class")]
    [System.ComponentModel.DescriptionAttribute("Property Class")]
    public string Class { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("Oscal_Metadata_Property_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
public class Oscal_Metadata_Property_ASSEMBLYRemarks : IBlockElementGroup {
    
    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<BlockElementType> _h1;

    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<BlockElementType> _h2;

    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<BlockElementType> _h3;

    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<BlockElementType> _h4;

    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<BlockElementType> _h5;

    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<BlockElementType> _h6;

    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<BlockElementType> _p;

    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<ListType> _ul;

    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<ListType> _ol;

    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<PreformattedType> _pre;


    [XmlIgnore]
    private System.Collections.ObjectModel.Collection<TableType> _table;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h1")]
    public System.Collections.ObjectModel.Collection<BlockElementType> H1 {
        get {
            return this._h1;
        }
        private set {
            this._h1 = value;
        }
    }

    [XmlIgnore]
    public bool H1Specified {
        get { return this.H1.Count != 0; }
    }
    
    /// <remarks/>
    public Oscal_Metadata_Property_ASSEMBLYRemarks() {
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h2")]
    public System.Collections.ObjectModel.Collection<BlockElementType> H2 {
        get {
            return this._h2;
        }
        private set {
            this._h2 = value;
        }
    }

    [XmlIgnore]
    public bool H2Specified {
        get { return this.H2.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h3")]
    public System.Collections.ObjectModel.Collection<BlockElementType> H3 {
        get {
            return this._h3;
        }
        private set {
            this._h3 = value;
        }
    }

    [XmlIgnore]
    public bool H3Specified {
        get { return this.H3.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h4")]
    public System.Collections.ObjectModel.Collection<BlockElementType> H4 {
        get {
            return this._h4;
        }
        private set {
            this._h4 = value;
        }
    }

    [XmlIgnore]
    public bool H4Specified {
        get { return this.H4.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h5")]
    public System.Collections.ObjectModel.Collection<BlockElementType> H5 {
        get {
            return this._h5;
        }
        private set {
            this._h5 = value;
        }
    }

    [XmlIgnore]
    public bool H5Specified {
        get { return this.H5.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("h6")]
    public System.Collections.ObjectModel.Collection<BlockElementType> H6 {
        get {
            return this._h6;
        }
        private set {
            this._h6 = value;
        }
    }

    [XmlIgnore]
    public bool H6Specified {
        get { return this.H6.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("p")]
    public System.Collections.ObjectModel.Collection<BlockElementType> P {
        get {
            return this._p;
        }
        private set {
            this._p = value;
        }
    }

    [XmlIgnore]
    public bool PSpecified {
        get { return this.P.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ul")]
    public System.Collections.ObjectModel.Collection<ListType> Ul {
        get {
            return this._ul;
        }
        private set {
            this._ul = value;
        }
    }

    [XmlIgnore]
    public bool UlSpecified {
        get { return this.Ul.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ol")]
    public System.Collections.ObjectModel.Collection<ListType> Ol {
        get {
            return this._ol;
        }
        private set {
            this._ol = value;
        }
    }

    [XmlIgnore]
    public bool OlSpecified {
        get { return this.Ol.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("pre")]
    public System.Collections.ObjectModel.Collection<PreformattedType> Pre {
        get {
            return this._pre;
        }
        private set {
            this._pre = value;
        }
    }

    [XmlIgnore]
    public bool PreSpecified {
        get { return this.Pre.Count != 0; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("table")]
    public System.Collections.ObjectModel.Collection<TableType> Table {
        get {
            return this._table;
        }
        private set {
            this._table = value;
        }
    }

    [XmlIgnore]
    public bool TableSpecified {
        get { return this.Table.Count != 0; }
    }
}
}
