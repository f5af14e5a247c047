using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;




namespace OSCAL_1_0_0_complete_schema {

    /// <summary>
    /// Identifies the controls and control objectives to be addressed by this assessment. Use as-is, or override as necessary.
    ///          Required
    ///          1
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("oscal-assessment-common-reviewed-controls-ASSEMBLY", Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Reviewed Controls and Control Objectives")]
    public class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY {
        [XmlIgnore]
        private Collection<Oscal_Metadata_Property_ASSEMBLY> _prop;

        [XmlIgnore]
        private Collection<Oscal_Metadata_Link_ASSEMBLY> _link;

        [XmlIgnore]
        private Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection> _control_Selection;

        [XmlIgnore]
        private Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_Selection> _control_Objective_Selection;

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY
        ///          Optional
        ///          0 .. 1
        /// </summary>
        [XmlElement("description")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYDescription Description { get; set; }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("prop")]
        public Collection<Oscal_Metadata_Property_ASSEMBLY> Prop {
            get {
                return this._prop;
            }
            private set {
                this._prop = value;
            }
        }

        [XmlIgnore()]
        public bool PropSpecified {
            get {
                return (this.Prop.Count != 0);
            }
        }

        /// <summary>
        ///Initializes a new instance of the
        /// Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY class.
        /// </summary>
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY() {
            this._prop = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            this._link = new Collection<Oscal_Metadata_Link_ASSEMBLY>();
            this._control_Selection = new Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection>();
            this._control_Objective_Selection = new Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_Selection>();
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("link")]
        public Collection<Oscal_Metadata_Link_ASSEMBLY> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }

        [XmlIgnore()]
        public bool LinkSpecified {
            get {
                return (this.Link.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY
        ///          Required
        ///          1 .. Unbounded
        /// </summary>
        [Required()]
        [XmlElement("control-selection")]
        public Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Selection> Control_Selection {
            get {
                return this._control_Selection;
            }
            private set {
                this._control_Selection = value;
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY
        ///          Optional
        ///          0 .. Unbounded
        /// </summary>
        [XmlElement("control-objective-selection")]
        public Collection<Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYControl_Objective_Selection> Control_Objective_Selection {
            get {
                return this._control_Objective_Selection;
            }
            private set {
                this._control_Objective_Selection = value;
            }
        }

        [XmlIgnore()]
        public bool Control_Objective_SelectionSpecified {
            get {
                return (this.Control_Objective_Selection.Count != 0);
            }
        }

        /// <summary>
        ///Subordinate element of Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY
        ///          Optional
        ///          0 .. 1
        /// </summary>
        [Description("Remarks")]
        [XmlElement("remarks")]
        public Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYRemarks Remarks { get; set; }
    }

    /// <summary>
    ///Subordinate element of Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLY
    ///          Optional
    ///          0 .. 1
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://csrc.nist.gov/ns/oscal/1.0")]
    [DebuggerStepThrough()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.0.874.0")]
    [Description("Control Objective Description")]
    public class Oscal_Assessment_Common_Reviewed_Controls_ASSEMBLYDescription : MarkupMultilineDatatype {
    }
}
