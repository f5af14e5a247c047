#pragma warning disable 1591

namespace OSCAL_1_0_4_poam {
    using System;
    using System.Diagnostics;
 using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    /// <summary>
    /// A parameter setting that takes the place of an assignment statement in a control or task statement.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-implementation-common-set-parameter-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [global::System.ComponentModel.Description("Set Parameter Value")]
    public class Oscal_Implementation_Common_Set_Parameter_ASSEMBLY {
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _value;
        
        [System.Xml.Serialization.XmlElementAttribute("value")]
        [System.ComponentModel.DataAnnotations.Required()]
        public System.Collections.ObjectModel.Collection<string> Value { 
            get => _value; private set => _value = value; }
        
        public Oscal_Implementation_Common_Set_Parameter_ASSEMBLY() {
            _value = new System.Collections.ObjectModel.Collection<string>();
        }
        [global::System.ComponentModel.Description("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Implementation_Common_Set_Parameter_ASSEMBLYRemarks Remarks { get; set; }
        
        [global::System.ComponentModel.Description("Parameter ID")]
        [System.Xml.Serialization.XmlAttributeAttribute("param-id")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Param_Id { get; set; }
    }

    /// <summary>
    /// Additional commentary about the setting.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Implementation_Common_Set_Parameter_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Implementation_Common_Set_Parameter_ASSEMBLYRemarks : IBlockElementGroup {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1 { 
            get => _h1; private set => _h1 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H1Specified { get => H1.Count != 0; }
        
        public Oscal_Implementation_Common_Set_Parameter_ASSEMBLYRemarks() {
            _h1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _h2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _h3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _h4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _h5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _h6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _p = new System.Collections.ObjectModel.Collection<BlockElementType>();
            _ul = new System.Collections.ObjectModel.Collection<ListType>();
            _ol = new System.Collections.ObjectModel.Collection<ListType>();
            _pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            _table = new System.Collections.ObjectModel.Collection<TableType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2 { get => _h2; private set => _h2 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H2Specified { get => H2.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3 { get => _h3; private set => _h3 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H3Specified { get => H3.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4 { get => _h4; private set => _h4 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H4Specified { get => H4.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5 { get => _h5; private set => _h5 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H5Specified { get => H5.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6 { get => _h6; private set => _h6 = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H6Specified { get => H6.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P { get => _p; private set => _p = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSpecified { get => P.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul { get => _ul; private set => _ul = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlSpecified { get => Ul.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol { get => _ol; private set => _ol = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OlSpecified { get => Ol.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre { get => _pre; private set => _pre = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreSpecified { get => Pre.Count != 0; }
        
        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table { get => _table; private set => _table = value; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified { get => Table.Count != 0; }
    }
}

#pragma warning restore 1591
