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
    [System.Xml.Serialization.XmlTypeAttribute("oscal-metadata-location-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.DescriptionAttribute("Location")]
    public class Oscal_Metadata_Location_ASSEMBLY
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.ObjectModel.Collection<string> _email_Address;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Telephone_Number_FIELD> _telephone_Number;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _url;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        public Oscal_Metadata_Location_ASSEMBLY()
        {
            this._email_Address = new System.Collections.ObjectModel.Collection<string>();
            this._telephone_Number = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Telephone_Number_FIELD>();
            this._url = new System.Collections.ObjectModel.Collection<string>();
            this._prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Metadata_Location_ASSEMBLYTitle Title { get; set; }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("address")]
        public Oscal_Metadata_Address_ASSEMBLY Address { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("email-address")]
        public System.Collections.ObjectModel.Collection<string> Email_Address
        {
            get
            {
                return this._email_Address;
            }
            set
            {
                this._email_Address = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Email_AddressSpecified
        {
            get
            {
                return this.Email_Address != null && this.Email_Address.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("telephone-number")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Telephone_Number_FIELD> Telephone_Number
        {
            get
            {
                return this._telephone_Number;
            }
            private set
            {
                this._telephone_Number = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Telephone_NumberSpecified
        {
            get
            {
                return this.Telephone_Number.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("url")]
        public System.Collections.ObjectModel.Collection<string> Url
        {
            get
            {
                return this._url;
            }
            private set
            {
                this._url = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrlSpecified
        {
            get
            {
                return this.Url.Count != 0;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropSpecified
        {
            get
            {
                return this.Prop.Count != 0;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified
        {
            get
            {
                return this.Link.Count != 0;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Remarks")]
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        public Oscal_Metadata_Location_ASSEMBLYRemarks Remarks { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Location Universally Unique Identifier")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
        public string Uuid { get; set; }
    }
}
