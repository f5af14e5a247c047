/*
 * Builds an OSCAL catalog object model for one stored catalog. BuildCatalogAssembly loads the
 * catalog, its controls, and their parameters, implementation options and objectives through the
 * catalog service, then maps them to response models with AutoMapper and loads the catalog's
 * external control mappings. It walks the controls and emits a family group each time Family
 * changes; each group holds controls with parameters, properties and statement parts.
 * MapCatMetadata builds the metadata block, and EscapeXml and ZeroPad format single values. Any
 * exception is logged to the console and yields null rather than a partial catalog.
 */
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Models;
using Atlas.Exports.Contracts;
using Atlas.ResponseModels;
using AutoMapper;
using System.Collections.ObjectModel;
using Oscal_Catalog_Catalog_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Catalog_ASSEMBLY;
using Oscal_Catalog_Control_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Control_ASSEMBLY;
using Oscal_Catalog_Control_ASSEMBLYTitle = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Control_ASSEMBLYTitle;
using Oscal_Catalog_Group_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Group_ASSEMBLY;
using Oscal_Catalog_Group_ASSEMBLYTitle = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Group_ASSEMBLYTitle;
using Oscal_Catalog_Common_Parameter_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Common_Parameter_ASSEMBLY;
using Oscal_Catalog_Common_Parameter_ASSEMBLYLabel = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Common_Parameter_ASSEMBLYLabel;
using Oscal_Catalog_Common_Parameter_Guideline_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Common_Parameter_Guideline_ASSEMBLY;
using Oscal_Metadata_Metadata_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Metadata_Metadata_ASSEMBLY;
using Oscal_Metadata_Metadata_ASSEMBLYTitle = OSCAL_1_0_0_complete_schema.Oscal_Metadata_Metadata_ASSEMBLYTitle;
using Oscal_Metadata_Role_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Metadata_Role_ASSEMBLY;
using Oscal_Metadata_Role_ASSEMBLYTitle = OSCAL_1_0_0_complete_schema.Oscal_Metadata_Role_ASSEMBLYTitle;
using Oscal_Metadata_Party_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Metadata_Party_ASSEMBLY;
using Oscal_Metadata_Address_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Metadata_Address_ASSEMBLY;
using Oscal_Metadata_Location_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Metadata_Location_ASSEMBLY;
using Oscal_Catalog_Common_Part_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Common_Part_ASSEMBLY;
using Oscal_Metadata_Responsible_Party_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Metadata_Responsible_Party_ASSEMBLY;
using Oscal_Metadata_Property_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Metadata_Property_ASSEMBLY;
using InlineMarkupType = OSCAL_1_0_0_complete_schema.InlineMarkupType;
using Oscal_Metadata_Property_ASSEMBLYRemarks = OSCAL_1_0_0_complete_schema.Oscal_Metadata_Property_ASSEMBLYRemarks;
using System.Text.RegularExpressions;

namespace Atlas.Exports.Strategies
{
    /// <summary>
    /// Produces the OSCAL catalog assembly for the ICatalogMapper contract. The object model comes
    /// from the OSCAL_1_0_0_complete_schema types aliased above; serializing it to JSON or XML
    /// happens outside this class.
    /// </summary>
    public class MapperCatOscal111 : ICatalogMapper
    {
        /// <summary>
        /// Source of the catalog, controls, parameters, options and objectives.
        /// BuildCatalogAssembly reads this field, not the CatalogService property.
        /// </summary>
        private readonly ICatalogService _catalogService;
        /// <summary>
        /// AutoMapper instance that turns the data-model entities into the response models the
        /// conversion loop reads.
        /// </summary>
        protected IMapper _dbMapper;

       /// <summary>
       /// Supplies the external framework mappings that become "alt-identifier" properties on each
       /// control.
       /// </summary>
       public IControlExternalMappingService _controlExternalMappingService;
        /// <summary>
        /// Assigned only by the one-argument constructor; nothing in this class reads it.
        /// </summary>
        public ICatalogService CatalogService { get; }

        /// <summary>
        /// BuildCatalogAssembly relies on all three fields, and only this constructor assigns them.
        /// </summary>
        public MapperCatOscal111(ICatalogService catalogService, IMapper dbMapper, IControlExternalMappingService controlExternalMappingService)
        {
            _catalogService = catalogService;
            _dbMapper = dbMapper;
           _controlExternalMappingService = controlExternalMappingService;
        }

        public MapperCatOscal111(ICatalogService catalogService)
        {
            CatalogService = catalogService;
        }

        /// <summary>
        /// Returns the OSCAL catalog for catId, or null when the catalog or its control list is
        /// missing or any step throws. oscalVersion is copied into the metadata's Oscal_Version,
        /// while the metadata Version stays fixed. The work is done in two stages: every query and
        /// model mapping runs first, and the nested assembly build runs after.
        /// </summary>
        public async Task<Oscal_Catalog_Catalog_ASSEMBLY?> BuildCatalogAssembly(int catId, string oscalVersion)
        {
            try
            {
                Console.WriteLine("Building CatalogAssembly CATID: {0}", catId);
                /**
                * For an Full or Xml OSCal file, the Catalogassembly will contain ONLY the following parts:
                 * Metadata
                 * Controls
                 * 
                 * Optional Components
                 * Control/Group Params
                 * Control/Parms Constraints 
                 * Control/Parms Guidelines
                */
                CancellationToken cancellationToken = new CancellationToken();
                // The token is a default one that never signals cancellation, so each query below
                // runs to completion. A missing catalog ends the export with null before any other
                // query runs.
                atlas.Models.catalogues catalogResult = await _catalogService.GetCatalog(catId, cancellationToken);
                if (catalogResult == null)
                {
                    Console.WriteLine("catalogResult is NULL");
                    return null;
                }
                // The mapped catalog supplies the metadata title and last-modified date, and its
                // SourceOscalURL or URL is the namespace for "related" properties.
                CatalogResponseModel catalogMapResult = _dbMapper.Map <CatalogResponseModel > (catalogResult);
                // map Controls by catalogId
                CatalogControlsResponseModel? controlResults = await _catalogService.GetSecurityControlsForCatalog(catId, cancellationToken);
                if (controlResults == null)
                {
                    Console.WriteLine("ControlResults is null");
                    return null;
                }
                
                // The mapped sequence fixes the order of the group walk below. It is enumerated
                // once per control in each family's inner loop.
                IEnumerable<SecurityControlResponseModel> controlMapResult = _dbMapper.Map<IEnumerable<SecurityControlResponseModel>>(controlResults.Controls);
                // These database ids are the keys for the three follow-up queries. Parameters,
                // options and objectives are later matched to a control by SecurityControlId ==
                // control.Id, not by the ControlId text.
                List<int> controlIds = controlResults.ControlIds;
                // map the params for the controls
                IEnumerable<atlas.Models.ControlParameter> parameterResults = await _catalogService.GetSecurityControlParameters(controlIds, cancellationToken);
                // A null result becomes an empty list, so the matching loops below simply find
                // nothing instead of failing.
                parameterResults = parameterResults ?? new List<atlas.Models.ControlParameter>();
                IEnumerable<ControlParameterResponseModel> parameterMapResult = _dbMapper.Map<IEnumerable<ControlParameterResponseModel>>(parameterResults);

                // map the Options
                IEnumerable<atlas.Models.ImplementationOption> optionResults = await _catalogService.GetSecurityControlImplementationOptions(controlIds, cancellationToken);
                // Options are loaded and mapped, but they only reach the details model given to
                // MapCatMetadata, and that method reads only its Catalog.
                optionResults = optionResults ?? new List<atlas.Models.ImplementationOption>();
                IEnumerable<ImplementationOptionResponseModel> optionMapResult = _dbMapper.Map<IEnumerable<ImplementationOptionResponseModel>>(optionResults);

                // map the Objectives
                IEnumerable<atlas.Models.ControlObjective> objectiveResults = await _catalogService.GetSecurityControlObjectives(controlIds, cancellationToken);
                // Whether this collection is empty decides, for the whole catalog, which
                // statement-building branch every control takes further down.
                objectiveResults = objectiveResults ?? new List<atlas.Models.ControlObjective>();
                IEnumerable<ControlObjectiveResponseModel> objectiveMapResult = _dbMapper.Map<IEnumerable<ControlObjectiveResponseModel>>(objectiveResults);

                // END OF MODEL MAPPING

                // START OF CONVERSION INTO AN OSCAL CATALOG ASSEMBLY (CAN BE JSON OR XML)
                // OSCAL Export mapping of Controls to External Frameworks
               
                List<controlExternalMappings> extMappingResults = await _controlExternalMappingService.GetByCatalog(catId);

                // PARENT
                Oscal_Catalog_Catalog_ASSEMBLY catalogAssembly = new()
                {
                    Uuid = catalogResult.UUID.ToString()
                };
                // Metadata is required in an OSCAL catalog, so it is built before any group. An
                // exception inside MapCatMetadata lands in this method's catch and the export
                // returns null.
                Console.WriteLine("Building Catalog MetaData Assembly.");
                // MUST HAVE
                catalogAssembly.Metadata = MapCatMetadata(new CatalogDetailsResponseModel
                {
                    Catalog = catalogMapResult,
                    Controls = controlMapResult,
                    Parameters = parameterMapResult,    
                    Options = optionMapResult,
                    Objectives = objectiveMapResult

                }, oscalVersion);
                // Starting from an empty string means the first control whose Family is non-empty
                // opens the first group.
                string? lastFamily = string.Empty;
                // START THE BODY OF THE ASSEMBLY
                // NEEDS THE FOLLOWING optional components:
                // CONTROLS ( METADATA LAYER)
                // GROUPS (Can be in Oscal models for USP but put it here for thoroughness)
                // CONTROL-> Params

                Console.WriteLine("Building Catalog Control Groups...");
                foreach (var control in controlMapResult)
                {
                    // The group Id is the family prefix of the ControlId lower-cased, so "AC-2.1"
                    // belongs to group "ac".
                    string[] splitControlId = control.ControlId.Split('-');

                    // Controls are grouped by Family, and a new group starts only when the family
                    // differs from the previous control's. This assumes controlMapResult is ordered
                    // by family (CatalogService orders a catalog's controls so).
                    if (control.Family != lastFamily)
                    {
                        // Recording the family here stops later controls of the same family from
                        // opening another group. The inner loop below already gathers every
                        // control of this family from the whole list.
                        lastFamily = control.Family;
                        // The group Class is fixed to "family", and its title is the family name
                        // as stored.
                        var oscalGroup = new Oscal_Catalog_Group_ASSEMBLY()
                        {
                            Class = "family",
                            Id = splitControlId[0].ToLower(),
                            Title = new Oscal_Catalog_Group_ASSEMBLYTitle()
                            {
                                Text = new string[]
                                {
                                control.Family
                                }
                            }
                        };
                        // This second pass over all controls collects the members of the current
                        // family. Its cost grows with the number of families times the number of
                        // controls.
                        foreach (var cntrl in controlMapResult)
                        {

                            if (cntrl.Family == control.Family)
                            {
                                // The control Id prefers OtherId over ControlId, and both are
                                // lower-cased. For example, ControlId "AC-2" with no OtherId gives
                                // "ac-2".
                                var oscalControl = new Oscal_Catalog_Control_ASSEMBLY()
                                {
                                    Id = string.IsNullOrEmpty(cntrl.OtherId) ? cntrl.ControlId.ToLower() : cntrl.OtherId.ToLower(),
                                    Title = new Oscal_Catalog_Control_ASSEMBLYTitle()
                                    {
                                        Text = new string[]
                                        {
                                cntrl.Title
                                        }
                                    }
                                };
                                // CONTROL LEVEL:Params
                                foreach (var param in parameterMapResult)
                                {
                                    // A parameter belongs to this control when its
                                    // SecurityControlId equals the control's database Id.
                                    if (param.SecurityControlId == cntrl.Id)
                                    {
                                        Oscal_Catalog_Common_Parameter_ASSEMBLY assemblyParam = new Oscal_Catalog_Common_Parameter_ASSEMBLY()
                                        {
                                            Id = param.OtherId
                                        };
                                        // This overwrites the initializer's value. OtherId is kept
                                        // when present, otherwise ParameterId is used, so a
                                        // parameter without OtherId still gets an id.
                                        assemblyParam.Id = (string.IsNullOrEmpty(param.OtherId)) ? param.ParameterId : param.OtherId;
                                        assemblyParam.Label = new Oscal_Catalog_Common_Parameter_ASSEMBLYLabel()
                                        {
                                            Text = new string[]
                                            {
                                                param.Text
                                            }
                                        };
                                        // A guideline is added only when guidance text exists, and
                                        // the whole guidance goes into one paragraph.
                                        if (!string.IsNullOrEmpty(param.Guidance))
                                        {
                                            var guideline = new Oscal_Catalog_Common_Parameter_Guideline_ASSEMBLY();
                                            Collection<InlineMarkupType> paragraphs = guideline.P;
                                            InlineMarkupType p0;
                                            paragraphs.Add(p0 = new InlineMarkupType());
                                            p0.Text = new string[] { param.Guidance };
                                            assemblyParam.Guideline.Add(guideline);
                                        }

                                        // Parameters appear in the order the parameter query
                                        // returned them.
                                        oscalControl.Param.Add(assemblyParam);
                                    }
                                }
                                //CONTROL LEVEL: Prop



                                //  sortId
                                Oscal_Metadata_Property_ASSEMBLY assemblyOscalPropSortId = new()
                                {
                                    Class = "zero-padded",
                                    Name = "label",
                                };
                                // The value is SortId upper-cased when set, otherwise the
                                // zero-padded ControlId. For example, "ac-2.1" becomes "AC-2.1"
                                // and then "AC-02.01". Its Class "zero-padded" is what sets it
                                // apart from the plain "label" property added later.
                                string sortedIdVal = string.Empty;
                                if (!string.IsNullOrEmpty(cntrl.SortId))
                                {
                                    sortedIdVal = cntrl.SortId.ToUpper();
                                }
                                else
                                {
                                    sortedIdVal = ZeroPad(cntrl.ControlId.ToUpper());
                                }
                                assemblyOscalPropSortId.Value = sortedIdVal;
                                oscalControl.Prop.Add(assemblyOscalPropSortId);
                                // for each external Mapping, create an Oscal_Metadata_Property_ASSEMBLY item in the prop collection for this control
                           
                                var externalMapping = extMappingResults.Where(x => x.ParentControlId == cntrl.Id);
                                if(externalMapping != null && externalMapping.Count() > 0)
                                {
                                    foreach(var mapping in externalMapping)
                                    {
                                            // Each external mapping becomes one "alt-identifier"
                                            // property carrying the mapping's own UUID. Its Value
                                            // joins the trimmed catalog and control id, so " CIS "
                                            // and "1.1 " give "CIS - 1.1".
                                            Oscal_Metadata_Property_ASSEMBLY assemblyOscalPropMappingType = new()
                                        {
                                            Class = "mapping",
                                            Uuid = mapping.UUID,
                                            Name = "alt-identifier",
                                            Value = mapping.Catalog.Trim()+ " - " + mapping.ControlId.Trim()
                                        };
                                            assemblyOscalPropMappingType.Remarks = new Oscal_Metadata_Property_ASSEMBLYRemarks();
                                       
                                        // to handle &, <, >, ' and "
                                        var title = EscapeXml(mapping.Title);
                                        // The variable named catalog holds the Title line, and
                                        // catalogtitle holds the Catalog line.
                                        var catalog = new InlineMarkupType { Text = new[] { $"Title: {title}" } };
                                        var catalogtitle = new InlineMarkupType { Text = new[] { $"Catalog: {mapping.Catalog}" } };
                                        var controlid = new InlineMarkupType { Text = new[] { $"Control ID: {mapping.ControlId}" } };
                                        var maptype = new InlineMarkupType { Text = new[] { $"Mapping Type: {mapping.MappingType}" } };
                                        var notes = new InlineMarkupType { Text = new[] { $"Notes: {mapping.Notes}" } };

                                        // Paragraphs are appended in the order Catalog, Control
                                        // ID, Title, Mapping Type, Notes, and readers of the
                                        // remarks see them in that order.
                                        assemblyOscalPropMappingType.Remarks.P.Add(catalogtitle);
                                            assemblyOscalPropMappingType.Remarks.P.Add(controlid);
                                            assemblyOscalPropMappingType.Remarks.P.Add(catalog);
                                            assemblyOscalPropMappingType.Remarks.P.Add(maptype);
                                            assemblyOscalPropMappingType.Remarks.P.Add(notes);
                                        oscalControl.Prop.Add(assemblyOscalPropMappingType);
                                    }
                                }

                                // label
                                Oscal_Metadata_Property_ASSEMBLY assemblyOscalPropLabel = new()
                                {
                                    Name = "label",
                                    Value = cntrl.ControlId.ToUpper()
                                };
                                oscalControl.Prop.Add(assemblyOscalPropLabel);
                                // related

                                if (!string.IsNullOrEmpty(cntrl.RelatedControls))
                                {
                                    // RelatedControls is a comma separated list, e.g. "AC-3,AC-18,CM-8"
                                    List<string> controlRels = new List<string>(cntrl.RelatedControls.Split(','));

                                    // Each comma-separated entry is trimmed and becomes its own
                                    // "related" property, so "AC-3, AC-18" gives "AC-3" and
                                    // "AC-18". An empty entry, as in "AC-3,,AC-4", still yields a
                                    // property with an empty value.
                                    foreach (string controlRel in controlRels)
                                    {
                                        // The namespace falls back in order: the catalog's
                                        // SourceOscalURL, then its URL, then the fixed OSCAL
                                        // namespace string.
                                        Oscal_Metadata_Property_ASSEMBLY? assemblyOscalPropRelControl = new()
                                        {
                                            Name = "related",
                                            Value = controlRel.Trim(), Ns = (!string.IsNullOrEmpty(catalogMapResult.SourceOscalURL)) ? catalogMapResult.SourceOscalURL : (!string.IsNullOrEmpty(catalogMapResult.URL)) ? catalogMapResult.URL : "http://csrc.nist.gov/ns/oscal/1.0"                                          
                                            
                                        };
                                        oscalControl.Prop.Add(assemblyOscalPropRelControl);
                                    }
                                }
                                // This test covers the whole catalog, not the current control.
                                // When any objective exists, a control without objectives of its
                                // own gets no statement part. Only when the catalog has no
                                // objectives at all is a statement built from each control's own
                                // description.
                                if (objectiveMapResult.Count() > 0)
                                {
                                    foreach (var obj in objectiveMapResult)
                                    {
                                        // Each of the control's objectives becomes one "statement"
                                        // part. Its Id is OtherId, or Name when OtherId is empty.
                                        if (obj.SecurityControlId == cntrl.Id)
                                        {
                                            //  total a.b.c.d.01 parts
                                            Oscal_Catalog_Common_Part_ASSEMBLY assemblyOscalStatement = new()
                                            {
                                                Name = "statement",
                                                Id = (string.IsNullOrEmpty(obj.OtherId)) ? obj.Name: obj.OtherId
                                            };
                                            // The number of periods in OtherId decides whether a
                                            // label is attached. For example, "ac-2_smt.a" has one
                                            // period and gets a label, while an empty OtherId
                                            // counts zero.
                                            int countPeriods = (obj.OtherId ?? string.Empty).Count(f => f == '.');
                                            // name isn't used w 80-53 other format and not files at this level?
                                            if (!string.IsNullOrEmpty(obj.Name))
                                            {
                                                
                                                // The property is only attached when countPeriods is
                                                // non-zero. With an empty Name, the part is added
                                                // bare, with neither a label nor a paragraph.
                                                Oscal_Metadata_Property_ASSEMBLY? assemblyOscalStatementProp = new();
                                                if (countPeriods != 0)
                                                {
                                                    assemblyOscalStatementProp.Name = "label";
                                                    assemblyOscalStatementProp.Value = obj.Name;
                                                    assemblyOscalStatement.Prop.Add(assemblyOscalStatementProp);
                                                }
                                                // Stored descriptions hold HTML entities, so
                                                // decoding turns "&lt;" back into "<" before the
                                                // text goes into the paragraph.
                                                string decodedHtml = System.Web.HttpUtility.HtmlDecode(obj.Description);
                                                Collection<InlineMarkupType> paragraphs = assemblyOscalStatement.P;
                                                InlineMarkupType p0;
                                                paragraphs.Add(p0 = new InlineMarkupType());                                             
                                                p0.Text = new string[] { decodedHtml };

                                            }
                                            oscalControl.Part.Add(assemblyOscalStatement);
                                        }
                                    }
                                }
                                else
                                {
                                    // This scan finds the current control itself by database Id,
                                    // so normally it yields exactly one statement part per
                                    // control.
                                    foreach (var matchingControl in controlMapResult)
                                    {
                                        if (matchingControl.Id == cntrl.Id)
                                        {
                                            //  total a.b.c.d.01 parts
                                            Oscal_Catalog_Common_Part_ASSEMBLY assemblyOscalStatement = new()
                                            {
                                                Name = "statement",
                                                Id = (string.IsNullOrEmpty(matchingControl.OtherId)) ? matchingControl.ControlId: matchingControl.OtherId
                                            };
                                            // The suffix and lower-casing turn "AC-2" into the
                                            // part Id "ac-2.01", and the label below shows it
                                            // upper-cased as "AC-2.01".
                                            assemblyOscalStatement.Id = assemblyOscalStatement.Id + ".01";
                                            assemblyOscalStatement.Id = assemblyOscalStatement.Id.ToLower();
                                            // name isn't used w 80-53 other format and not files at this level?
                                            if (!string.IsNullOrEmpty(matchingControl.Title))
                                            {
                                                Oscal_Metadata_Property_ASSEMBLY? assemblyOscalStatementProp = new()
                                                {
                                                    //sortID
                                                    Name = "label",
                                                    Value = assemblyOscalStatement.Id.ToUpper()
                                                };
                                                assemblyOscalStatement.Prop.Add(assemblyOscalStatementProp);
                                                string decodedHtml = System.Web.HttpUtility.HtmlDecode(matchingControl.Description);
                                                Collection<InlineMarkupType> paragraphs = assemblyOscalStatement.P;
                                                InlineMarkupType p0;
                                                paragraphs.Add(p0 = new InlineMarkupType());
                                                p0.Text = new string[] { decodedHtml };
                                            }
                                            oscalControl.Part.Add(assemblyOscalStatement);
                                        }
                                    }
                                }
                                // The control is complete here: parameters, properties in order
                                // (sort label, mappings, label, related), then statement parts.
                                oscalGroup.Control.Add(oscalControl);

 
                            } // if family
                        } // for each cnt
                        // The group is appended only after its inner loop has gathered every
                        // control of the family.
                        catalogAssembly.Group.Add(oscalGroup);
                    }
                }

                // On success the catalog has its Uuid from the stored catalog, the metadata and
                // the groups.
                return catalogAssembly;
            }
            catch (Exception catException)
            {
                // This will return a NULL and they must re-try, ie ssp /catalogueId?
                Console.WriteLine("Error occurred in catalog export: {0}", catException.Message);
            }
            // Reached only after the catch has logged the message, so a failure looks to the
            // caller the same as a missing catalog.
            return null;
        }
        /// <summary>
        /// The ampersand is replaced first so that the entities added afterwards are not escaped
        /// again. For example, "A &amp; &lt;B&gt;" becomes "A &amp;amp; &amp;lt;B&amp;gt;". Null or
        /// empty input is returned unchanged.
        /// </summary>
        private static string EscapeXml(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return value
                .Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;")
                .Replace("\"", "&quot;")
                .Replace("'", "&apos;");
        }
        /// <summary>
        /// Pads every run of digits to at least two characters, so "AC-2.1" becomes "AC-02.01".
        /// Runs of two or more digits, such as "AC-12", stay as they are.
        /// </summary>
        private static string ZeroPad(string s)
        {
            // If a match runs past three seconds, Regex throws a RegexMatchTimeoutException.
            // Inside BuildCatalogAssembly that exception is caught and the export returns null.
            TimeSpan regexTimeout = TimeSpan.FromSeconds(3);
            s = Regex.Replace(s, @"\d+",
                        n => n.Value.PadLeft(2, '0'),
                        RegexOptions.None,
                        regexTimeout);
            return s;
        }

        /// <summary>
        /// Builds the metadata from the catalog part of catObject only. Its other collections are
        /// not read here.
        /// </summary>
        private static Oscal_Metadata_Metadata_ASSEMBLY MapCatMetadata(CatalogDetailsResponseModel? catObject, string oscalVersion)
        {
            Oscal_Metadata_Metadata_ASSEMBLY retItem = new();
            string defaultTitle = "This is a Default Title for the associated Catalog.";
            // This first title is replaced in both branches below. Only the access to
            // catObject.Catalog.Title matters here, and it requires catObject and its Catalog to
            // be present.
            Oscal_Metadata_Metadata_ASSEMBLYTitle title = new()
            {
                Text = new string[] { catObject.Catalog.Title }
            };

            // A missing or empty catalog title falls back to the fixed default sentence.
            if (!string.IsNullOrEmpty(catObject.Catalog.Title))
            {
                title = new Oscal_Metadata_Metadata_ASSEMBLYTitle()
                {
                    Text = new string[]
                        {
                            catObject.Catalog.Title
                        }
                };
            }
            else
            {
                title = new Oscal_Metadata_Metadata_ASSEMBLYTitle()
                {
                    Text = new string[]
                    {
                            defaultTitle
                    }
                };
            }
            retItem.Title = title;
            // The document Version is fixed to "1.0.0", while Oscal_Version carries whatever the
            // caller passed.
            retItem.Version = "1.0.0";
            retItem.Oscal_Version = oscalVersion;
            // The cast requires DateLastUpdated to hold a date. ExportUtilities formats it as the
            // last-modified string.
            string lastmod = ExportUtilities.ConvertDateTimeOffsetString((DateTimeOffset)catObject.Catalog.DateLastUpdated);
            retItem.Last_Modified = lastmod;

            // The two role ids, "creator" and "contact", must match the Role_Id values on the
            // responsible parties below, which refer to these roles by id.
            var role1 = new Oscal_Metadata_Role_ASSEMBLY();
            role1.Id = "creator";
            var title1 = new Oscal_Metadata_Role_ASSEMBLYTitle()
            {
                Text = new string[]
                    {
                        "Document Creator"
                    }
            };
            role1.Title = title1;
            retItem.Role.Add(role1);
            var role2 = new Oscal_Metadata_Role_ASSEMBLY();
            role2.Id = "contact";
            var title2 = new Oscal_Metadata_Role_ASSEMBLYTitle()
            {
                Text = new string[]
                   {
                        "Contact"
                   }
            };
            role2.Title = title2;
            retItem.Role.Add(role2);
            var oscalParty = new Oscal_Metadata_Party_ASSEMBLY();
            // A new Guid is created on each call, so the party UUID differs between exports of the
            // same catalog.
            oscalParty.Uuid = Guid.NewGuid().ToString();
            // Both responsible-party entries reference this one UUID, which ties the single
            // organization to both roles.
            var partUuid = oscalParty.Uuid;  // this is for the responsible party array -post constructor
            oscalParty.Type = "organization";
            // The party's name, email and address are fixed values, the same for every catalog.
            oscalParty.Name = "Sample Org, Inc.";
            Collection<string> emails = new Collection<string>() { "contact@sample-org.example" };
            oscalParty.Email_Address = emails;
            var oscalAddress = new Oscal_Metadata_Address_ASSEMBLY();
            oscalAddress.Addr_Line.Add("Sample Org, Inc.");
            oscalAddress.Addr_Line.Add("100 Main Street");
            oscalAddress.Addr_Line.Add("Suite 100");
            oscalAddress.City = "Springfield";
            oscalAddress.State = "ST";
            oscalAddress.Postal_Code = "00000";

            oscalParty.Address.Add(oscalAddress);

            retItem.Party.Add(oscalParty);
            // Assigns the creator role to the party created above.
            var responsibleRole1 = new Oscal_Metadata_Responsible_Party_ASSEMBLY();
            responsibleRole1.Role_Id = "creator";
            Collection<string> uids = new Collection<string>() { (partUuid).ToString() };
            responsibleRole1.Party_Uuid = uids;
            retItem.Responsible_Party.Add(responsibleRole1);

            // Assigns the contact role to the same party, through its own collection holding the
            // same UUID.
            var responsibleRole2 = new Oscal_Metadata_Responsible_Party_ASSEMBLY();
            responsibleRole2.Role_Id = "contact";
            Collection<string> uids2 = new Collection<string>() { (partUuid).ToString() };
            responsibleRole2.Party_Uuid = uids2;

            retItem.Responsible_Party.Add(responsibleRole2);
            return retItem;
        }
    }
}
