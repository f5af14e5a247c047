using System;
using System.CodeDom.Compiler;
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
   [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Related Observation</b> : Relates the finding to a set of referenced observations that were used to determine the finding.")]
   [XmlType("OscalAssessmentCommonRiskAssemblyRelatedObservation", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
   public class OscalAssessmentCommonRiskAssemblyRelatedObservation
   {
      [Description(@"<b xmlns=""http://csrc.nist.gov/ns/oscal/1.0"">Observation Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to an observation defined in the list of observations.")]
      [RegularExpression(@"[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
      [Required()]
      [XmlAttribute("observation-uuid")]
      public string ObservationUuid { get; set; }
   }
}
