using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace OSCAL_1_0_0_complete_schema;

/// <remarks/>
[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
[XmlType(AnonymousType=false, Namespace="http://csrc.nist.gov/ns/oscal/1.0", TypeName="oscal-catalog-common-include-all-ASSEMBLY")]
[Description(@"Include All" )]
public partial class Oscal_Catalog_Common_Include_All_ASSEMBLY {
}
