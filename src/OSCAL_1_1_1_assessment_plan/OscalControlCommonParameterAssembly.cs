using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_plan
{
   [Serializable()]
   [DebuggerStepThrough()]
   [DesignerCategory("code")]
   [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
   [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Parameter</b> : Parameters provide a mechanism for the dynamic assignment of value(s) in a control.")]
   [XmlType("oscal-control-common-parameter-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
   public class OscalControlCommonParameterAssembly
   {
      [XmlIgnore()]
      private Collection<OscalMetadataPropertyAssembly> _prop;
      [XmlIgnore()]
      private Collection<OscalMetadataLinkAssembly> _link;
      [XmlIgnore()]
      private Collection<OscalControlCommonParameterConstraintAssembly> _constraint;
      [XmlIgnore()]
      private Collection<OscalControlCommonParameterGuidelineAssembly> _guideline;
      [XmlIgnore()]
      private Collection<string> _value;

      [XmlElement("prop")]
      public Collection<OscalMetadataPropertyAssembly> Prop
      {
         get { return _prop; }
         private set { _prop = value; }
      }

      [XmlIgnore()]
      public bool PropSpecified
      {
         get { return Prop.Count != 0; }
      }

      public OscalControlCommonParameterAssembly()
      {
         _prop = new Collection<OscalMetadataPropertyAssembly>();
         _link = new Collection<OscalMetadataLinkAssembly>();
         _constraint = new Collection<OscalControlCommonParameterConstraintAssembly>();
         _guideline = new Collection<OscalControlCommonParameterGuidelineAssembly>();
         _value = new Collection<string>();
      }

      [XmlElement("link")]
      public Collection<OscalMetadataLinkAssembly> Link
      {
         get { return _link; }
         private set { _link = value; }
      }

      [XmlIgnore()]
      public bool LinkSpecified
      {
         get { return Link.Count != 0; }
      }

      [XmlElement("label")]
      public OscalControlCommonParameterAssemblyLabel Label { get; set; }

      [XmlElement("usage")]
      public OscalControlCommonParameterAssemblyUsage Usage { get; set; }

      [XmlElement("constraint")]
      public Collection<OscalControlCommonParameterConstraintAssembly> Constraint
      {
         get { return _constraint; }
         private set { _constraint = value; }
      }

      [XmlIgnore()]
      public bool ConstraintSpecified
      {
         get { return Constraint.Count != 0; }
      }

      [XmlElement("guideline")]
      public Collection<OscalControlCommonParameterGuidelineAssembly> Guideline
      {
         get { return _guideline; }
         private set { _guideline = value; }
      }

      [XmlIgnore()]
      public bool GuidelineSpecified
      {
         get { return Guideline.Count != 0; }
      }

      [RegularExpression(@"\S(.*\S)?")]
      [XmlElement("value")]
      public Collection<string> Value
      {
         get { return _value; }
         private set { _value = value; }
      }

      [XmlIgnore()]
      public bool ValueSpecified
      {
         get { return Value.Count != 0; }
      }

      [XmlElement("select")]
      public OscalControlCommonParameterSelectionAssembly Select { get; set; }

      [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
      [XmlElement("remarks")]
      public OscalControlCommonParameterAssemblyRemarks Remarks { get; set; }

      [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Parameter Identifier</b> : A unique identifier for the parameter.")]
      [RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
      [Required()]
      [XmlAttribute("id")]
      public string Id { get; set; }

      [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Parameter Class</b> : A textual label that provides a characterization of the type, purpose, use or scope of the parameter.")]
      [RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
      [XmlAttribute("class")]
      public string Class { get; set; }

      [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Depends on</b> : (deprecated) Another parameter invoking this one. This construct has been deprecated and should not be used.")]
      [RegularExpression(@"(\p{L}|_)(\p{L}|\p{N}|[.\-_])*")]
      [XmlAttribute("depends-on")]
      public string DependsOn { get; set; }
   }

   [Serializable()]
   [DebuggerStepThrough()]
   [DesignerCategory("code")]
   [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
   [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Parameter Label</b> : A short, placeholder name for the parameter, which can be used as a substitute for a value if no value is assigned.")]
   [XmlType("OscalControlCommonParameterAssemblyLabel", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
   public class OscalControlCommonParameterAssemblyLabel : MarkupLineDatatype
   {
   }

   [Serializable()]
   [DebuggerStepThrough()]
   [DesignerCategory("code")]
   [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
   [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Parameter Usage Description</b> : Describes the purpose and use of a parameter.")]
   [XmlType("OscalControlCommonParameterAssemblyUsage", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
   public class OscalControlCommonParameterAssemblyUsage : MarkupMultilineDatatype
   {
   }

   [Serializable()]
   [DebuggerStepThrough()]
   [DesignerCategory("code")]
   [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
   [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Constraint</b> : A formal or informal expression of a constraint or test.")]
   [XmlType("oscal-control-common-parameter-constraint-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
   public class OscalControlCommonParameterConstraintAssembly
   {
      [XmlIgnore()]
      private Collection<OscalControlCommonParameterConstraintAssemblyTest> _test;

      [XmlElement("description")]
      public OscalControlCommonParameterConstraintAssemblyDescription Description { get; set; }

      [XmlElement("test")]
      public Collection<OscalControlCommonParameterConstraintAssemblyTest> Test
      {
         get { return _test; }
         private set { _test = value; }
      }

      [XmlIgnore()]
      public bool TestSpecified
      {
         get { return Test.Count != 0; }
      }

      public OscalControlCommonParameterConstraintAssembly()
      {
         _test = new Collection<OscalControlCommonParameterConstraintAssemblyTest>();
      }
   }

   [Serializable()]
   [DebuggerStepThrough()]
   [DesignerCategory("code")]
   [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
   [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Constraint Description</b> : A textual summary of the constraint to be applied.")]
   [XmlType("OscalControlCommonParameterConstraintAssemblyDescription", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
   public class OscalControlCommonParameterConstraintAssemblyDescription : MarkupMultilineDatatype
   {
   }

   [Serializable()]
   [DebuggerStepThrough()]
   [DesignerCategory("code")]
   [GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
   [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Constraint Test</b> : A test expression which is expected to be evaluated by a tool.")]
   [XmlType("OscalControlCommonParameterConstraintAssemblyTest", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
   public class OscalControlCommonParameterConstraintAssemblyTest
   {
      [RegularExpression(@"\S(.*\S)?")]
      [Required()]
      [XmlElement("expression")]
      public string Expression { get; set; }

      [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Remarks</b> : Additional commentary about the containing object.")]
      [XmlElement("remarks")]
      public OscalControlCommonParameterConstraintAssemblyTestRemarks Remarks { get; set; }
   }
}
