using System;
using System.Collections.ObjectModel;
namespace OSCAL_1_1_1_assessment_results
{
	#pragma warning disable 1591

		using System.Xml.Serialization;
		
		
		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1107.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute("MarkupMultilineDatatype", Namespace="http://csrc.nist.gov/ns/oscal/1.0")]
        [System.Xml.Serialization.XmlInclude(typeof(OscalMetadataRemarksField))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalMetadataMetadataAssemblyRoleDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalMetadataBackMatterAssemblyResourceDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalImplementationCommonSystemUserAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalImplementationCommonSystemComponentAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalImplementationCommonInventoryItemAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalImplementationCommonAuthorizedPrivilegeAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalControlCommonParameterConstraintAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalControlCommonParameterAssemblyUsage))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonTaskAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonRiskAssemblyStatement))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonRiskAssemblyRiskLogEntryDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonRiskAssemblyMitigatingFactorDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonRiskAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonReviewedControlsAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonReviewedControlsAssemblyControlSelectionDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelectionDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonResponseAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonResponseAssemblyRequiredAssetDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonObservationAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonObservationAssemblyRelevantEvidenceDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonLocalObjectiveAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonFindingAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonFindingTargetAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonAssessmentSubjectAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonAssessmentSubjectPlaceholderAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonAssessmentMethodAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonActivityAssemblyDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalAssessmentCommonActivityAssemblyStepDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalArResultAssemblyAssessmentLogEntryDescription))]
        [System.Xml.Serialization.XmlInclude(typeof(OscalArResultAssemblyDescription))]

        /// <remarks/>
        public class MarkupMultilineDatatype: IBlockElementGroup, IHeadingBlockElementGroup, IListsGroup, IBlockTextGroup {
		    
		    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<InlineMarkupType> _h1;

		    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<InlineMarkupType> _h2;

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<InlineMarkupType> _h3;

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<InlineMarkupType> _h4;

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<InlineMarkupType> _h5;

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<InlineMarkupType> _h6;

		    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<ListType> _ul;

		    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<OrderedListType> _ol;

		    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<PreformattedType> _pre;

		    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<object> _hr;

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<BlockQuoteType> _blockquote;

		    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<InlineMarkupType> _p;

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<TableType> _table;

		    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            private Collection<ImageType> _img;
		    
		    /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:h1
            [System.Xml.Serialization.XmlElementAttribute("h1")]
            public Collection<InlineMarkupType> H1 {
                get {
			        return this._h1;
                }
                private set {
			        this._h1 = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H1Specified {
                get {
			        return (this.H1.Count != 0);
                }
            }

            public MarkupMultilineDatatype() {
                this._h1 = new Collection<InlineMarkupType>();
                this._h2 = new Collection<InlineMarkupType>();
                this._h3 = new Collection<InlineMarkupType>();
                this._h4 = new Collection<InlineMarkupType>();
                this._h5 = new Collection<InlineMarkupType>();
                this._h6 = new Collection<InlineMarkupType>();
                this._ul = new Collection<ListType>();
                this._ol = new Collection<OrderedListType>();
                this._pre = new Collection<PreformattedType>();
                this._hr = new Collection<object>();
                this._blockquote = new Collection<BlockQuoteType>();
                this._p = new Collection<InlineMarkupType>();
                this._table = new Collection<TableType>();
                this._img = new Collection<ImageType>();
            }
            
            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:h2
            [System.Xml.Serialization.XmlElementAttribute("h2")]
            public Collection<InlineMarkupType> H2 {
                get {
			        return this._h2;
                }
                private set {
			        this._h2 = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H2Specified {
                get {
			        return (this.H2.Count != 0);
                }
            }

            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:h3
            [System.Xml.Serialization.XmlElementAttribute("h3")]
            public Collection<InlineMarkupType> H3 {
                get {
			        return this._h3;
                }
                private set {
			        this._h3 = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H3Specified {
                get {
			        return (this.H3.Count != 0);
                }
            }

            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:h4
            [System.Xml.Serialization.XmlElementAttribute("h4")]
            public Collection<InlineMarkupType> H4 {
                get {
			        return this._h4;
                }
                private set {
			        this._h4 = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H4Specified {
                get {
			        return (this.H4.Count != 0);
                }
            }

            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:h5
            [System.Xml.Serialization.XmlElementAttribute("h5")]
            public Collection<InlineMarkupType> H5 {
                get {
			        return this._h5;
                }
                private set {
			        this._h5 = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H5Specified {
                get {
			        return (this.H5.Count != 0);
                }
            }

            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:h6
            [System.Xml.Serialization.XmlElementAttribute("h6")]
            public Collection<InlineMarkupType> H6 {
                get {
			        return this._h6;
                }
                private set {
			        this._h6 = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool H6Specified {
                get {
			        return (this.H6.Count != 0);
                }
            }

            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:ul
            [System.Xml.Serialization.XmlElementAttribute("ul")]
            public Collection<ListType> Ul {
                get {
			        return this._ul;
                }
                private set {
			        this._ul = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool UlSpecified {
                get {
			        return (this.Ul.Count != 0);
                }
            }

            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:ol
            [System.Xml.Serialization.XmlElementAttribute("ol")]
            public Collection<OrderedListType> Ol {
                get {
			        return this._ol;
                }
                private set {
			        this._ol = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool OlSpecified {
                get {
			        return (this.Ol.Count != 0);
                }
            }

            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:pre
            [System.Xml.Serialization.XmlElementAttribute("pre")]
            public Collection<PreformattedType> Pre {
                get {
			        return this._pre;
                }
                private set {
			        this._pre = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool PreSpecified {
                get {
			        return (this.Pre.Count != 0);
                }
            }

            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:hr
            [System.Xml.Serialization.XmlElementAttribute("hr")]
            public Collection<object> Hr {
                get {
			        return this._hr;
                }
                private set {
			        this._hr = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool HrSpecified {
                get {
			        return (this.Hr.Count != 0);
                }
            }

            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:blockquote
            [System.Xml.Serialization.XmlElementAttribute("blockquote")]
            public Collection<BlockQuoteType> Blockquote {
                get {
			        return this._blockquote;
                }
                private set {
			        this._blockquote = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool BlockquoteSpecified {
                get {
			        return (this.Blockquote.Count != 0);
                }
            }

            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:p
            [System.Xml.Serialization.XmlElementAttribute("p")]
            public Collection<InlineMarkupType> P {
                get {
			        return this._p;
                }
                private set {
			        this._p = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool PSpecified {
                get {
			        return (this.P.Count != 0);
                }
            }

            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:table
            [System.Xml.Serialization.XmlElementAttribute("table")]
            public Collection<TableType> Table {
                get {
			        return this._table;
                }
                private set {
			        this._table = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool TableSpecified {
                get {
			        return (this.Table.Count != 0);
                }
            }


            /// <remarks/>
            // http://csrc.nist.gov/ns/oscal/1.0:img
            [System.Xml.Serialization.XmlElementAttribute("img")]
            public Collection<ImageType> Img {
                get {
			        return this._img;
                }
                private set {
			        this._img = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ImgSpecified {
                get {
			        return (this.Img.Count != 0);
                }
            }	
        }

	#pragma warning restore 1591
}
