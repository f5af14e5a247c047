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
	[XmlType("oscal-metadata-back-matter-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
	[DebuggerStepThrough]
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1107.0")]
	[DesignerCategory("code")]
	[Description("<b xmlns=\"http://csrc.nist.gov/ns/oscal/1.0\">Back matter</b> : A collection of resources that may be referenced from within the OSCAL document instance.")]
	public class OscalMetadataBackMatterAssembly
	{
		[XmlIgnore]
		private Collection<OscalMetadataBackMatterAssemblyResource> _resource;

		[XmlElement("resource")]
		public Collection<OscalMetadataBackMatterAssemblyResource> Resource
		{
			get
			{
				return _resource;
			}
			private set
			{
				_resource = value;
			}
		}

		[XmlIgnore]
		public bool ResourceSpecified => Resource.Count != 0;

		public OscalMetadataBackMatterAssembly()
		{
			_resource = new Collection<OscalMetadataBackMatterAssemblyResource>();
		}
	}
}
