namespace OSCAL_1_0_0_complete_schema
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-address-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [Description("Address")]
    public class Oscal_Metadata_Address_ASSEMBLY
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.ObjectModel.Collection<string> _addr_Line;

        public Oscal_Metadata_Address_ASSEMBLY()
        {
            this._addr_Line = new System.Collections.ObjectModel.Collection<string>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("addr-line")]
        public System.Collections.ObjectModel.Collection<string> Addr_Line
        {
            get
            {
                return this._addr_Line;
            }
            set
            {
                this._addr_Line = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Addr_LineSpecified
        {
            get
            {
                return this.Addr_Line.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("city")]
        public string City { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("state")]
        public string State { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("postal-code")]
        public string Postal_Code { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("country")]
        public string Country { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Address Type")]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
        public string Type { get; set; }
    }
}
