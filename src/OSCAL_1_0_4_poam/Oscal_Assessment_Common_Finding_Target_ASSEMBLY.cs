namespace OSCAL_1_0_4_poam
{
    using System.Xml.Serialization;
    using OSCAL_1_0_4_poam;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("oscal-assessment-common-finding-target-ASSEMBLY", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Objective Status")]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLY
    {
        
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLY()
        {
            this.Prop = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this.Link = new System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYTitle Title { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("description")]
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYDescription Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("prop")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Property_ASSEMBLY> Prop
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool PropSpecified
        {
          get 
          {
            return this.Prop.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("link")]
        public System.Collections.ObjectModel.Collection<Oscal_Metadata_Link_ASSEMBLY> Link
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool LinkSpecified
        {
          get 
          {
            return this.Link.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("status")]
        [System.ComponentModel.DataAnnotations.Required]
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatus Status { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("implementation-status")]
        public Oscal_Implementation_Common_Implementation_Status_ASSEMBLY Implementation_Status { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.Description("Remarks")]
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYRemarks Remarks { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.Description("Finding Target Type")]
        public string Type { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("target-id")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.Description("Finding Target Identifier Reference")]
        public string Target_Id { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Finding_Target_ASSEMBLYTitle", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Objective Status Title")]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLYTitle : MarkupLineType
    {
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Finding_Target_ASSEMBLYDescription", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    [System.ComponentModel.Description("Objective Status Description")]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLYDescription : MarkupMultilineType
    {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatus", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    [System.ComponentModel.Description("Objective Status")]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatus
    {
        [System.Xml.Serialization.XmlElementAttribute("remarks")]
        [System.ComponentModel.Description("Remarks")]
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatusRemarks Remarks { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.Description("Objective Status State")]
        public string State { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("reason")]
        [System.ComponentModel.Description("Objective Status Reason")]
        public string Reason { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatusRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatusRemarks : IBlockElementGroup
    {
        
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYStatusRemarks()
        {
            this.H1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.H2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.H3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.H4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.H5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.H6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.P = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.Ul = new System.Collections.ObjectModel.Collection<ListType>();
            this.Ol = new System.Collections.ObjectModel.Collection<ListType>();
            this.Pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this.Table = new System.Collections.ObjectModel.Collection<TableType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H1Specified
        {
          get 
          {
            return this.H1.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H2Specified
        {
          get 
          {
            return this.H2.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H3Specified
        {
          get 
          {
            return this.H3.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H4Specified
        {
          get 
          {
            return this.H4.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H5Specified
        {
          get 
          {
            return this.H5.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H6Specified
        {
          get 
          {
            return this.H6.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool PSpecified
        {
          get 
          {
            return this.P.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool UlSpecified
        {
          get 
          {
            return this.Ul.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool OlSpecified
        {
          get 
          {
            return this.Ol.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool PreSpecified
        {
          get 
          {
            return this.Pre.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool TableSpecified
        {
          get 
          {
            return this.Table.Count != 0;
          }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Oscal_Assessment_Common_Finding_Target_ASSEMBLYRemarks", Namespace="http://csrc.nist.gov/ns/oscal/1.0", AnonymousType=true)]
    public class Oscal_Assessment_Common_Finding_Target_ASSEMBLYRemarks : IBlockElementGroup
    {
        
        public Oscal_Assessment_Common_Finding_Target_ASSEMBLYRemarks()
        {
            this.H1 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.H2 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.H3 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.H4 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.H5 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.H6 = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.P = new System.Collections.ObjectModel.Collection<BlockElementType>();
            this.Ul = new System.Collections.ObjectModel.Collection<ListType>();
            this.Ol = new System.Collections.ObjectModel.Collection<ListType>();
            this.Pre = new System.Collections.ObjectModel.Collection<PreformattedType>();
            this.Table = new System.Collections.ObjectModel.Collection<TableType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h1")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H1
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H1Specified
        {
          get 
          {
            return this.H1.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("h2")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H2
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H2Specified
        {
          get 
          {
            return this.H2.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("h3")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H3
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H3Specified
        {
          get 
          {
            return this.H3.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("h4")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H4
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H4Specified
        {
          get 
          {
            return this.H4.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("h5")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H5
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H5Specified
        {
          get 
          {
            return this.H5.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("h6")]
        public System.Collections.ObjectModel.Collection<BlockElementType> H6
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool H6Specified
        {
          get 
          {
            return this.H6.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("p")]
        public System.Collections.ObjectModel.Collection<BlockElementType> P
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool PSpecified
        {
          get 
          {
            return this.P.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("ul")]
        public System.Collections.ObjectModel.Collection<ListType> Ul
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool UlSpecified
        {
          get 
          {
            return this.Ul.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("ol")]
        public System.Collections.ObjectModel.Collection<ListType> Ol
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool OlSpecified
        {
          get 
          {
            return this.Ol.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("pre")]
        public System.Collections.ObjectModel.Collection<PreformattedType> Pre
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool PreSpecified
        {
          get 
          {
            return this.Pre.Count != 0;
          }
        }

        [System.Xml.Serialization.XmlElementAttribute("table")]
        public System.Collections.ObjectModel.Collection<TableType> Table
        {
          get;
          private set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool TableSpecified
        {
          get 
          {
            return this.Table.Count != 0;
          }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.874.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("headingType", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
    public class HeadingType : BlockElementType
    {
    }

}
