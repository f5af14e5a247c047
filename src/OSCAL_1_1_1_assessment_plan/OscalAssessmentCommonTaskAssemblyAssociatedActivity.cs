using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace OSCAL_1_1_1_assessment_plan
{
	[Serializable]
	[XmlType("OscalAssessmentCommonTaskAssemblyAssociatedActivity", Namespace = "http://csrc.nist.gov/ns/oscal/1.0", AnonymousType = true)]
	[DebuggerStepThrough]
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
	[DesignerCategory("code")]
	[Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Associated Activity</b> : Identifies an individual activity to be performed as part of a task.")]
	public class OscalAssessmentCommonTaskAssemblyAssociatedActivity
	{
		[XmlIgnore]
		private Collection<OscalMetadataPropertyAssembly> _prop;

		[XmlIgnore]
		private Collection<OscalMetadataLinkAssembly> _link;

		[XmlIgnore]
		private Collection<OscalMetadataResponsibleRoleAssembly> _responsibleRole;

		[XmlIgnore]
		private Collection<OscalAssessmentCommonAssessmentSubjectAssembly> _subject;

		[XmlElement("prop")]
		public Collection<OscalMetadataPropertyAssembly> Prop
		{
			get
			{
				return _prop;
			}
			private set
			{
				_prop = value;
			}
		}

		[XmlIgnore]
		public bool PropSpecified => Prop.Count != 0;

		public OscalAssessmentCommonTaskAssemblyAssociatedActivity()
		{
			_prop = new Collection<OscalMetadataPropertyAssembly>();
			_link = new Collection<OscalMetadataLinkAssembly>();
			_responsibleRole = new Collection<OscalMetadataResponsibleRoleAssembly>();
			_subject = new Collection<OscalAssessmentCommonAssessmentSubjectAssembly>();
		}

		[XmlElement("link")]
		public Collection<OscalMetadataLinkAssembly> Link
		{
			get
			{
				return _link;
			}
			private set
			{
				_link = value;
			}
		}

		[XmlIgnore]
		public bool LinkSpecified => Link.Count != 0;

		[XmlElement("responsible-role")]
		public Collection<OscalMetadataResponsibleRoleAssembly> ResponsibleRole
		{
			get
			{
				return _responsibleRole;
			}
			private set
			{
				_responsibleRole = value;
			}
		}

		[XmlIgnore]
		public bool ResponsibleRoleSpecified => ResponsibleRole.Count != 0;

		[XmlElement("subject")]
		[Required]
		public Collection<OscalAssessmentCommonAssessmentSubjectAssembly> Subject
		{
			get
			{
				return _subject;
			}
			private set
			{
				_subject = value;
			}
		}

		[XmlElement("remarks")]
		[Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Remarks</b> : Additional commentary about the containing object.")]
		public OscalAssessmentCommonTaskAssemblyAssociatedActivityRemarks Remarks { get; set; }

		[XmlAttribute("activity-uuid")]
		[RegularExpression("[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[45][0-9A-Fa-f]{3}-[89ABab][0-9A-Fa-f]{3}-[0-9A-Fa-f]{12}")]
		[Required]
		[Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Activity Universally Unique Identifier Reference</b> : A machine-oriented identifier reference to an activity defined in the list of activities.")]
		public string ActivityUuid { get; set; }
	}
}
