/*
 * Turns one aggregated security-plan result into the flat collections a document builder binds to
 * its sections: teams, references split by type, attachment tag lists, asset rows and counts,
 * classification, cryptography checkbox text, roles, authorizations, controls keyed by id, ports
 * and protocols, interconnects and deviations. StageMegaApiData reads everything from its argument
 * and writes the results into members of the partial SspDocBuilder class, so anything reading
 * those members sees what this method staged. For each attachment it queries the tag mapping
 * service and the data repository, it loads two parameter mapping files into RosettaStone
 * instances, and it writes its progress to the console. Errors are logged rather than thrown, so a
 * failure midway leaves the later sections unstaged.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
    public partial class SspDocBuilder : ISspDocBuilder
    {
        #region SetupInformation
        /// <summary>
        /// Awaits the two tag queries for each attachment in turn and otherwise works over
        /// in-memory collections. Callers cannot tell from the returned task whether staging
        /// finished, because every exception is caught and printed inside.
        /// </summary>
        private async Task StageMegaApiData(SecurityPlanAggregateResult src)
        {
            try
            {
                Console.WriteLine("Beginning to Stage Mega API Data....");

                //####################################################################################################################################################
                // Section: System Description
                if (src.Teams.Any())
                {
                    // Teams is assigned before SetupTeamData is called. When src.Teams is empty,
                    // both steps are skipped and Teams keeps its previous value.
                    Teams = src.Teams;
                    SetupTeamData();
                }

                // Where is lazy, so each of these five reference groups is filtered again every
                // time it is enumerated, against src.References as it is at that moment.
                // ReferenceType must match exactly, including case. A reference whose type is not
                // listed lands in no group, and no type is listed in two groups.
                LawsRegulations = src.References.Where(e => e.ReferenceType == "Law" || e.ReferenceType == "Regulation");
                StandardsGuidance = src.References.Where(e => e.ReferenceType == "Standard" || e.ReferenceType == "Guidance");
                SecurityPolicyProcedures = src.References.Where(e => e.ReferenceType == "Policy" || e.ReferenceType == "Procedure");
                Acronmys = src.References.Where(e => e.ReferenceType == "Acronym");
                UserGuides = src.References.Where(e => e.ReferenceType == "User Guide");
                // The three diagram values are copied as they are from the plan record.
                // SecurityPlan must be non-null here, or the dereference throws into the outer
                // catch and nothing after this point is staged.
                AuthorizationBoundary = src.SecurityPlan.AuthorizationBoundary;
                NetworkArchitecture = src.SecurityPlan.NetworkArchitecture;
                DataFlow = src.SecurityPlan.DataFlow;
                //####################################################################################################################################################
                // Section: Tagging for Attachments
                //

                CancellationToken cancellationToken = CancellationToken.None;

                // CancellationToken.None is passed to every query below, so these database calls
                // cannot be cancelled from here. Attachments are handled one at a time, each
                // inside its own try/catch, so a failed lookup is logged and the loop moves on to
                // the next attachment.
                foreach (var att in src.Attachments)
                {
                    try
                    {
                        // Looks up the tag mappings whose parent is this attachment, with "files"
                        // as the parent kind. Only the TagId values are materialised.
                        var tagIdsQuery = _tagMappingService.GetAllByParentQuery(att.Id, "files", cancellationToken);

                        var tagIds = await tagIdsQuery.Select(x => x.TagId).ToListAsync(cancellationToken);

                        // tagIds is a local list, so Entity Framework turns Contains into a
                        // membership filter on the tag Id. An empty list matches no rows.
                        var matchingTagsQuery = _dataRepository.Read<Atlas.Models.Tags>(null, cancellationToken)
                            .Where(x => tagIds.Contains(x.Id));

                        var matchingTags = await matchingTagsQuery.ToListAsync(cancellationToken);

                        // When no tags match, att.Tags is left untouched rather than cleared, so
                        // any earlier value survives.
                        if (matchingTags.Count > 0)
                        {
                            // Titles come from the AutoMapper-mapped models, in the order the
                            // query returned the tags. Example: tags titled Network and PII end up
                            // as the single string Network, PII.
                            var response = _mapper.Map<List<TagResponseModel>>(matchingTags);
                            var tagTitles = new List<string>();
                            foreach (var tag in response)
                            {
                                // Each pass collects one title; after the loop Tags holds all
                                // mapped tag titles, joined with ", ".
                                tagTitles.Add(tag.Title);
                            }
                            att.Tags = string.Join(", ", tagTitles);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message and stack trace are printed. The attachment keeps
                        // whatever Tags value it had.
                        Console.WriteLine("Error message in StageMegaAPIData method: " + ex.Message + " =>" + ex.StackTrace);
                    }
                }

                //####################################################################################################################################################
                // Section: Asset and Services Summary
                //

                AssetsSoftware = src
               .Assets
               .Where(e => e.AssetCategory == "Software");

                // Hardware rows are built eagerly into a list. AssetsSoftware, assigned just
                // above, stays a lazy filter over src.Assets.
                var lAssetsInHardware = new List<AssetsInHardware>();

                // Each hardware asset adds one row for itself, followed directly by one row per
                // entry in its software inventory. Example: a server with two installed packages
                // yields three rows: the server first, then the two packages in inventory order.
                foreach (var a in src
                                .Assets
                                .Where(e => e.AssetCategory == "Hardware"))
                {
                    var mainAsset = new AssetsInHardware
                    {
                        Owner = a.AssetOwner,
                        Type = a.AssetType,
                        Status = a.Status,
                        Name = a.Name
                    };
                    lAssetsInHardware.Add(mainAsset);

                    // A null inventory leaves the hardware row standing alone, and an empty
                    // inventory has the same effect.
                    if (a.SoftwareInventoryList != null)
                    {
                        foreach (var r in a.SoftwareInventoryList)
                        {
                            // Software rows take owner, type and status from the hosting hardware
                            // asset, and only the name from the inventory entry. These rows
                            // therefore carry the hardware asset's type.
                            var subAsset = new AssetsInHardware
                            {
                                Owner = a.AssetOwner,
                                Type = a.AssetType,
                                Status = a.Status,
                                Name = r.Name
                            };
                            lAssetsInHardware.Add(subAsset);
                        }
                    }
                }

                AssetsHardware = lAssetsInHardware;

                // The printed count includes the software sub-rows, so it can exceed the number of
                // hardware assets.
                Console.WriteLine("Hardware Assets processed.  Total Hardware Assets:  " + lAssetsInHardware.Count + " / " + AssetsHardware);

                // Four summary rows are produced in a fixed order: hardware internal, software
                // internal, hardware external, software external. Category and management-type
                // strings must match exactly. An asset with any other ManagementType, or with a
                // category other than Hardware or Software, is counted in none of them, so the
                // four counts need not add up to the asset total.
                var lAssetsCount = new List<AssetManagementCount>();
                var assetCountItemHardwareIM = new AssetManagementCount
                {
                    Type = "Hardware Internally Managed",
                    Count = src.Assets.Count(e => e.AssetCategory == "Hardware" && e.ManagementType == "Internally Managed")
                };
                lAssetsCount.Add(assetCountItemHardwareIM);

                var assetCountItemSoftwareIM = new AssetManagementCount
                {
                    Type = "Software Internally Managed",
                    Count = src.Assets.Count(e => e.AssetCategory == "Software" && e.ManagementType == "Internally Managed")
                };
                lAssetsCount.Add(assetCountItemSoftwareIM);

                // The external rows match the stored value External/Third Party Managed, which is
                // worded differently from the row label they produce.
                var assetCountItemHardwareEM = new AssetManagementCount
                {
                    Type = "Hardware Externally Managed",
                    Count = src.Assets.Count(e => e.AssetCategory == "Hardware" && e.ManagementType == "External/Third Party Managed")
                };
                lAssetsCount.Add(assetCountItemHardwareEM);

                var assetCountItemSoftwareEM = new AssetManagementCount
                {
                    Type = "Software Externally Managed",
                    Count = src.Assets.Count(e => e.AssetCategory == "Software" && e.ManagementType == "External/Third Party Managed")
                };
                lAssetsCount.Add(assetCountItemSoftwareEM);

                AssetsCount = lAssetsCount;

                //####################################################################################################################################################
                // Section: System Classification
                //
                Classification = src.Classification;

                //####################################################################################################################################################
                // Section: System Components
                //

                var _classification = new List<object>();
                // Classification entries are copied into a fresh List<object>, so
                // ClassificationList is a snapshot taken now. Classification, assigned above, is
                // src.Classification itself.
                foreach (var a in src.Classification)
                {
                    _classification.Add(a);
                }

                ClassificationList = _classification;

                //####################################################################################################################################################
                // Section: Cryptography

                var lCryptoDit = new List<object>();
                // There is one result list per cryptography kind. Each entry is an anonymous
                // object pairing the cryptography record with one-element lists of checkbox text.
                var lCryptoDar = new List<object>();
                var lCryptoOth = new List<object>();

                // Inside each case these working lists are replaced with new instances instead of
                // being cleared. The anonymous objects keep references to them, so clearing would
                // wipe text already attached to earlier records.
                var lWorkFlowSource = new List<object>();
                var lWorkFlowUsage = new List<object>();
                var lWorkFlowDestination = new List<object>();
                var lWorkFlowSourceRest = new List<object>();
                var lWorkFlowRestScope = new List<object>();
                var lWorkFlowOther = new List<object>();

                string strSource = string.Empty;
                string strUsage = string.Empty;
                string strDestination = string.Empty;
                string strSourceRest = string.Empty;
                string strRestScope = string.Empty;
                string strOthers = string.Empty;

                CryptographyViewModel dividerCryptoDit = new CryptographyViewModel();
                CryptographyViewModel dividerCryptoDar = new CryptographyViewModel();
                CryptographyViewModel dividerCryptoOth = new CryptographyViewModel();

                // The StringBuilders are cleared and reused instead. This works because only their
                // ToString results are stored.
                var sbSource = new StringBuilder();
                var sbDestination = new StringBuilder();
                var sbSourceRest = new StringBuilder();
                var sbRestScope = new StringBuilder();
                var sbUsage = new StringBuilder();
                var sbOther = new StringBuilder();

                // Every checkbox line is one of these two symbols followed by a label. A true flag
                // gets the ticked box held in unchecked_x, and a false flag gets the empty box
                // held in checked_x. vbCrLf ends each line with a Windows line break.
                string checked_x = "☐";
                string unchecked_x= "☑";
                string vbCrLf = "\r\n";

                // Records are routed by exact CryptographyType. A record whose type matches none
                // of the three case labels is skipped without any output.
                foreach (var x in src.Cryptography)
                {
                    switch (x.CryptographyType)
                    {
                        // A data-in-transit record produces three blocks: source options, TLS
                        // usage, and destination options.
                        case "Data in Transit":
                            {
                                sbSource.Clear();
                                sbUsage.Clear();
                                sbDestination.Clear();
                                lWorkFlowSource = new List<object>();
                                lWorkFlowUsage = new List<object>();
                                lWorkFlowDestination = new List<object>();
                                // Each flag emits one line through its if/else, ticked or empty,
                                // so every block lists all its options in a fixed order and only
                                // the boxes vary. Source and destination lines end in a comma
                                // before the line break; usage and rest-scope lines do not.
                                if (x.bSourceEmbedded)
                                {
                                    var strEmbSourceD = unchecked_x + "Embedded," + vbCrLf;
                                    sbSource.Append(strEmbSourceD);
                                }
                                else
                                {
                                    var strUnEmbSourceD = checked_x + "Embedded," + vbCrLf;
                                    sbSource.Append(strUnEmbSourceD);
                                }

                                // third party
                                if (x.bSourceThirdParty)
                                {
                                    string strSourceTPD = unchecked_x + "ThirdParty," + vbCrLf;
                                    sbSource.Append(strSourceTPD);
                                }
                                else
                                {
                                    string strSourceTPOtherD = checked_x + "ThirdParty," + vbCrLf;
                                    sbSource.Append(strSourceTPOtherD);
                                }

                                // Uses OS CM
                                if (x.bSourceOS)
                                {
                                    // Example: with only bSourceEmbedded and bSourceFIPS true, the
                                    // source block reads ticked Embedded, empty ThirdParty, empty
                                    // Uses OS CM, ticked FIPS Mode, empty Other, each on its own
                                    // line.
                                    string strDirectD = unchecked_x + "Uses OS CM," + vbCrLf;
                                    sbSource.Append(strDirectD);
                                }
                                else
                                {
                                    string strCertD = checked_x + "Uses OS CM," + vbCrLf;
                                    sbSource.Append(strCertD);
                                }

                                // FIPS Mode
                                if (x.bSourceFIPS)
                                {
                                    string strCM3D = unchecked_x + "FIPS Mode," + vbCrLf;
                                    sbSource.Append(strCM3D);
                                }
                                else
                                {
                                    string strCMOtherD = checked_x + "FIPS Mode," + vbCrLf;
                                    sbSource.Append(strCMOtherD);
                                }

                                // other 
                                if (x.bSourceOther)
                                {
                                    string strOtherD = unchecked_x + "Other," + vbCrLf;
                                    sbSource.Append(strOtherD);
                                }
                                else
                                {
                                    string strPolicyOtherD = checked_x + "Other," + vbCrLf;
                                    sbSource.Append(strPolicyOtherD);
                                }

                                // Usage lines cover TLS 1.1 or earlier, TLS 1.2, TLS 1.3 and
                                // Other. The flags are independent, so several can be ticked at
                                // once.
                                if (x.bUsageTLS11)
                                {
                                    string strTLS_LessThanD = unchecked_x + "TLS 1.1 or earlier" + vbCrLf;
                                    sbUsage.Append(strTLS_LessThanD);
                                }
                                else
                                {
                                    string strTLS_GreaterThanD = checked_x + "TLS 1.1 or earlier" + vbCrLf;
                                    sbUsage.Append(strTLS_GreaterThanD);
                                }

                                if (x.bUsageTLS12)
                                {
                                    string strTLS_EqualToD = unchecked_x + "TLS 1.2" + vbCrLf;
                                    sbUsage.Append(strTLS_EqualToD);
                                }
                                else
                                {
                                    string strTLS_NotEqualToD = checked_x + "TLS 1.2" + vbCrLf;
                                    sbUsage.Append(strTLS_NotEqualToD);
                                }

                                if (x.bUsageTLS13)
                                {
                                    string strTLS_OtherD = unchecked_x + "TLS 1.3" + vbCrLf;
                                    sbUsage.Append(strTLS_OtherD);
                                }
                                else
                                {
                                    string strOtherUsageD = checked_x + "TLS 1.3" + vbCrLf;
                                    sbUsage.Append(strOtherUsageD);
                                }

                                if (x.bUsageOther)
                                {
                                    string strEncryptionOtherD = unchecked_x + "Other" + vbCrLf;
                                    sbUsage.Append(strEncryptionOtherD);
                                }
                                else
                                {
                                    string strOthersUsageD = checked_x + "Other" + vbCrLf;
                                    sbUsage.Append(strOthersUsageD);
                                }

                                // Source and usage text are captured here, before the destination
                                // block is built. The builders are not touched again until the
                                // next record clears them.
                                strSource = sbSource.ToString();
                                strUsage = sbUsage.ToString();

                                lWorkFlowSource.Add(strSource);
                                lWorkFlowUsage.Add(strUsage);

                                // The destination block uses the same five options and wording as
                                // the source block, driven by the bDestination flags.
                                if (x.bDestinationEmbedded)
                                {
                                    string strEmbDestinationD = unchecked_x + "Embedded," + vbCrLf;
                                    sbDestination.Append(strEmbDestinationD);
                                }
                                else
                                {
                                    string strUnEmbDestinationD = checked_x + "Embedded," + vbCrLf;
                                    sbDestination.Append(strUnEmbDestinationD);
                                }

                                if (x.bDestinationThirdParty)
                                {
                                    string strDestinationTP1D = unchecked_x + "ThirdParty," + vbCrLf;
                                    sbDestination.Append(strDestinationTP1D);
                                }
                                else
                                {
                                    string strDestinationTP2D = checked_x + "ThirdParty," + vbCrLf;
                                    sbDestination.Append(strDestinationTP2D);
                                }

                                if (x.bDestinationOS)
                                {
                                    string strDirect1D = unchecked_x + "Uses OS CM," + vbCrLf;
                                    sbDestination.Append(strDirect1D);
                                }
                                else
                                {
                                    string strCert1D = checked_x + "Uses OS CM," + vbCrLf;
                                    sbDestination.Append(strCert1D);
                                }

                                if (x.bDestinationFIPS)
                                {
                                    string strCM31D = unchecked_x + "FIPS Mode," + vbCrLf;
                                    sbDestination.Append(strCM31D);
                                }
                                else
                                {
                                    string strCMOther1D = checked_x + "FIPS Mode," + vbCrLf;
                                    sbDestination.Append(strCMOther1D);
                                }

                                if (x.bDestinationOther)
                                {
                                    string strOther1D = unchecked_x + "Other," + vbCrLf;
                                    sbDestination.Append(strOther1D);
                                }
                                else
                                {
                                    string strPolicyOther1D = checked_x + "Other," + vbCrLf;
                                    sbDestination.Append(strPolicyOther1D);
                                }

                                strDestination = sbDestination.ToString();

                                lWorkFlowDestination.Add(strDestination);
                                // After the loop, dividerCryptoDit holds the last data-in-transit
                                // record seen.
                                dividerCryptoDit = x;
                                // Because the objects are anonymous, the property names cryptoDit,
                                // bsrcD, bDestD and bUsageD are the whole shape that readers of
                                // CryptographyDit see. Renaming any of them changes that shape.
                                lCryptoDit.Add(new
                                {
                                    cryptoDit = x,
                                    bsrcD = lWorkFlowSource,
                                    bDestD = lWorkFlowDestination,
                                    bUsageD = lWorkFlowUsage,
                                });

                                break;
                            }

                        // A data-at-rest record reuses the source flags for its first block and
                        // adds a rest-scope block. It has no usage or destination block.
                        case "Data at Rest":
                            {
                                sbSourceRest.Clear();
                                sbRestScope.Clear();
                                lWorkFlowSourceRest = new List<object>();
                                lWorkFlowRestScope = new List<object>();
                                if (x.bSourceEmbedded)
                                {
                                    string strEmbSourceA = unchecked_x + "Embedded," + vbCrLf;
                                    sbSourceRest.Append(strEmbSourceA);
                                }
                                else
                                {
                                    string strUnEmbSourceA = checked_x + "Embedded," + vbCrLf;
                                    sbSourceRest.Append(strUnEmbSourceA);
                                }

                                if (x.bSourceThirdParty)
                                {
                                    string strSourceTPA = unchecked_x + "ThirdParty," + vbCrLf;
                                    sbSourceRest.Append(strSourceTPA);
                                }
                                else
                                {
                                    string strSourceTPOtherA = checked_x + "ThirdParty," + vbCrLf;
                                    sbSourceRest.Append(strSourceTPOtherA);
                                }

                                // Uses OS CM
                                if (x.bSourceOS)
                                {
                                    string strDirectA = unchecked_x + "Uses OS CM," + vbCrLf;
                                    sbSourceRest.Append(strDirectA);
                                }
                                else
                                {
                                    string strCertA = checked_x + "Uses OS CM," + vbCrLf;
                                    sbSourceRest.Append(strCertA);
                                }

                                // FIPS Mode
                                if (x.bSourceFIPS)
                                {
                                    string strCM3A = unchecked_x + "FIPS Mode," + vbCrLf;
                                    sbSourceRest.Append(strCM3A);
                                }
                                else
                                {
                                    string strCMOtherA = checked_x + "FIPS Mode," + vbCrLf;
                                    sbSourceRest.Append(strCMOtherA);
                                }

                                // other 
                                if (x.bSourceOther)
                                {
                                    string strOtherA = unchecked_x + "Other," + vbCrLf;
                                    sbSourceRest.Append(strOtherA);
                                }
                                else
                                {
                                    string strPolicyOtherA = checked_x + "Other," + vbCrLf;
                                    sbSourceRest.Append(strPolicyOtherA);
                                }

                                strSourceRest = sbSourceRest.ToString();

                                lWorkFlowSourceRest.Add(strSourceRest);

                                // Rest scope
                                if (x.bRestFullDisk)
                                {
                                    // Rest scope lists Full Disk, File, Record and None in that
                                    // order. Each is ticked from its own bRest flag, so None can
                                    // appear ticked alongside the others.
                                    string strTLS_LessThanA = unchecked_x + "Full Disk" + vbCrLf;
                                    sbRestScope.Append(strTLS_LessThanA);
                                }
                                else
                                {
                                    string strTLS_GreaterThanA = checked_x + "Full Disk" + vbCrLf;
                                    sbRestScope.Append(strTLS_GreaterThanA);
                                }

                                if (x.bRestFile)
                                {
                                    string strTLS_EqualToA = unchecked_x + "File" + vbCrLf;
                                    sbRestScope.Append(strTLS_EqualToA);
                                }
                                else
                                {
                                    string strTLS_NotEqualToA = checked_x + "File" + vbCrLf;
                                    sbRestScope.Append(strTLS_NotEqualToA);
                                }

                                if (x.bRestRecord)
                                {
                                    string strTLS_OtherA = unchecked_x + "Record" + vbCrLf;
                                    sbRestScope.Append(strTLS_OtherA);
                                }
                                else
                                {
                                    string strOtherUsageA = checked_x + "Record" + vbCrLf;
                                    sbRestScope.Append(strOtherUsageA);
                                }

                                if (x.bRestNone)
                                {
                                    string strEncryptionOtherA = unchecked_x + "None" + vbCrLf;
                                    sbRestScope.Append(strEncryptionOtherA);
                                }
                                else
                                {
                                    string strOthersUsageA = checked_x + "None" + vbCrLf;
                                    sbRestScope.Append(strOthersUsageA);
                                }

                                strRestScope = sbRestScope.ToString();

                                lWorkFlowRestScope.Add(strRestScope);

                                dividerCryptoDar = x;
                                // For data at rest, the rest-scope text is stored under bDestD,
                                // the same key the transit entries use for destination. The source
                                // block goes under bsrcD.
                                lCryptoDar.Add(new
                                {
                                    cryptoDar = x,
                                    bsrcD = lWorkFlowSourceRest,
                                    bDestD = lWorkFlowRestScope,
                                });
                                break;
                            }

                        // An Other record carries only the source block, stored under bsrcD next
                        // to cryptoOth.
                        case "Other":
                            {
                                sbOther.Clear();
                                lWorkFlowOther = new List<object>();
                                if (x.bSourceEmbedded)
                                {
                                    string strEmbSourceO = unchecked_x + "Embedded," + vbCrLf;
                                    sbOther.Append(strEmbSourceO);
                                }
                                else
                                {
                                    string strUnEmbSourceO = checked_x + "Embedded," + vbCrLf;
                                    sbOther.Append(strUnEmbSourceO);
                                }

                                if (x.bSourceThirdParty)
                                {
                                    string strSourceTPO = unchecked_x + "ThirdParty," + vbCrLf;
                                    sbOther.Append(strSourceTPO);
                                }
                                else
                                {
                                    string strSourceTPOtherO = checked_x + "ThirdParty," + vbCrLf;
                                    sbOther.Append(strSourceTPOtherO);
                                }

                                // Uses OS CM
                                if (x.bSourceOS)
                                {
                                    string strDirectO = unchecked_x + "Uses OS CM," + vbCrLf;
                                    sbOther.Append(strDirectO);
                                }
                                else
                                {
                                    string strCertO = checked_x + "Uses OS CM," + vbCrLf;
                                    sbOther.Append(strCertO);
                                }

                                // FIPS Mode
                                if (x.bSourceFIPS)
                                {
                                    string strCM3O = unchecked_x + "FIPS Mode," + vbCrLf;
                                    sbOther.Append(strCM3O);
                                }
                                else
                                {
                                    string strCMOtherO = checked_x + "FIPS Mode," + vbCrLf;
                                    sbOther.Append(strCMOtherO);
                                }

                                // other 
                                if (x.bSourceOther)
                                {
                                    string strOtherO = unchecked_x + "Other," + vbCrLf;
                                    sbOther.Append(strOtherO);
                                }
                                else
                                {
                                    string strPolicyOtherO = checked_x + "Other," + vbCrLf;
                                    sbOther.Append(strPolicyOtherO);
                                }

                                strOthers = sbOther.ToString();

                                lWorkFlowOther.Add(strOthers);
                                dividerCryptoOth = x;
                                lCryptoOth.Add(new
                                {
                                    cryptoOth = x,
                                    bsrcD = lWorkFlowOther
                                });
                                break;
                            }
                    }
                }
                //<--- END Cryptography

                //####################################################################################################################################################
                // Section: User Roles
                //
                SystemRoles = src.SystemRoles;

                //####################################################################################################################################################
                // Section: Leveraged Authorizations
                //
                LeveragedAuthorizations = src.Authorizations;

                // The pattern test succeeds only when src.Authorizations is a non-null sequence of
                // LeveragedAuthorizations. Otherwise the member keeps the unfiltered value
                // assigned just above.
                if (LeveragedAuthorizations is IEnumerable<atlas.Models.LeveragedAuthorizations> authList)
                {
                    // Duplicates by Id are dropped, keeping the first occurrence and the order in
                    // which each Id first appears. Example: ids 3, 5, 3, 7 become 3, 5, 7.
                    var uniqueAuths = authList.GroupBy(x => x.Id)
                                              .Select(g => g.First())
                                              .ToList();
                    LeveragedAuthorizations = uniqueAuths;

                    Console.WriteLine("Leveraged Authorizations processed.  Total Leveraged Authorizations:  " + uniqueAuths.Count + " / " + LeveragedAuthorizations);

                }

                //####################################################################################################################################################
                // Section: Security Controls
                //

                var NormalizedControlsList = GetPropertyValue(src, "NormalizedControls");
                // all collects the AllPorts rows and items the interconnect summaries.
                // lWorkFlowNormalizedControls collects both the plain port rows and the
                // per-protocol interconnect rows.
                var all = new List<object>();
                var items = new List<object>();
                var lWorkFlowNormalizedControls = new List<object>();
                var workflowList = new List<NormalizedControls>();

                // Both parameter maps are recreated and reloaded from their JSON files on every
                // staging run, before the controls are indexed.
                FedRampParametersRosetta = new RosettaStone();
                FedRampParametersRosetta.LoadJsonFile("Resources/FedRAMP/RosettaStones/rosetta_r4oscal_params-2-r4fedrampsspdocx_params.json");

                FedRampRev5ParametersRosetta = new RosettaStone();
                FedRampRev5ParametersRosetta.LoadJsonFile("Resources/FedRAMP/RosettaStones/rosetta_r5oscal_params-2-r5fedrampsspdocx_params.json");

                // The staged value is cast directly to IEnumerable<NormalizedControls>. If it is
                // null or of another type, the loop throws, the outer catch logs it, and none of
                // the sections after this point are staged.
                foreach (var item in (IEnumerable<NormalizedControls>)NormalizedControlsList)
                {
                    workflowList.Add(item);
                }

                // Lookups in _controls ignore case under ordinal rules, so AC-2 and ac-2 resolve
                // to the same entry.
                StringComparer comparer = StringComparer.OrdinalIgnoreCase;
                _controls = new Dictionary<string, NormalizedControls>(comparer);

                // DistinctBy compares the whole Control value, so two items with different Control
                // values but the same ControlId both get through it. TryAdd then keeps the first
                // of them and skips the rest without error. Example: items with control ids AC-2,
                // ac-2 and AC-3 produce two keys, and the first AC-2 item is the one stored.
                foreach (var item in workflowList.DistinctBy(x => x.Control).ToList())
                {
                    var itemId = item.Control.Item3.ControlId;
                    _controls.TryAdd(itemId, item);
                }
                Console.WriteLine("Controls processed");

                //#################################################################################################################################################
                // Section: Ports and Protocols

                // ############################################################
                // START: AllPortsAndProtocols table processing 
                // ############################################################

                string referenceId = ">INSERT REF# FROM APPENDIX Q<";

                // Every AllPorts row carries the same fixed placeholder text as refNo.
                foreach (var port in src.AllPorts)
                {
                    // strPortNumber starts empty on each pass, so each row describes only its own
                    // port range.
                    string strPortNumber = string.Empty;

                    if (strPortNumber != string.Empty)
                    {
                        strPortNumber += ", ";
                    }

                    // Ranges are written three ways: a single port as one number, two adjacent
                    // ports as a comma pair, and anything wider with a hyphen. Example: 443 to 443
                    // gives 443, 20 to 21 gives 20, 21, and 8000 to 8080 gives 8000-8080. Math.Abs
                    // lets the adjacent case match in either order, so 21 to 20 gives 21, 20,
                    // while 8080 to 8000 gives 8080-8000.
                    if (port.StartPort == port.EndPort)
                    {
                        strPortNumber += port.StartPort.ToString();
                    }
                    else if (Math.Abs(port.StartPort - port.EndPort) == 1)
                    {
                        strPortNumber += port.StartPort.ToString() + ", " + port.EndPort.ToString();
                    }
                    else
                    {
                        strPortNumber = strPortNumber + port.StartPort.ToString() + "-" + port.EndPort.ToString();
                    }


                    all.Add(new
                    {
                        port = port,
                        refNo = referenceId,
                        sspportList = strPortNumber
                    });
                }
                Console.WriteLine("All SSP Ports and Protocols processed");
                // ############################################################
                // END: AllPortsAndProtocols table processing 
                // ############################################################

                // ############################################################
                // START: PortsAndProtocols table processing 
                // ############################################################
                foreach (var port in src.Ports)
                {
                    // Uses the same formatting as the AllPorts loop. These rows go into the list
                    // later exposed as PortsProtocols, under the names portProtocolItem and
                    // portList.
                    string strPortNumber = "";

                    if (strPortNumber != "")
                    {
                        strPortNumber += ", ";
                    }

                    if (port.StartPort == port.EndPort)
                    {
                        strPortNumber += port.StartPort.ToString();
                    }
                    else if (Math.Abs(port.StartPort - port.EndPort) == 1)
                    {
                        strPortNumber += port.StartPort.ToString() + ", " + port.EndPort.ToString();
                    }
                    else
                    {
                        strPortNumber = strPortNumber + port.StartPort.ToString() + "-" + port.EndPort.ToString();
                    }

                    lWorkFlowNormalizedControls.Add(new
                    {
                        portProtocolItem = port,
                        portList = strPortNumber
                    });
                }

                Console.WriteLine("Ports and Protocols processed");

                // ############################################################
                // END: PortsAndProtocols table processing 
                // ############################################################

                // ############################################################
                // START: Interconnects with PortsAndProtocols table processing 
                // ############################################################
                // this whole implmenetation is ugly
                LstInterconnects = new List<ExpandoObject>();

                // src.Interconnects is cast to List<object>, and each element is read by
                // reflection, so an element only needs PortsProtocols and Interconnect properties.
                // A different collection type makes the cast throw into the outer catch.
                foreach (var x in (List<object>)src.Interconnects)
                {
                    var interconnectPP = new List<ExpandoObject>();
                    // If the element has no PortsProtocols property, or its value is not a
                    // sequence of NormalizedPortsAndProtocols, the foreach below receives null and
                    // throws.
                    var PortsInterconnects = x.GetType().GetProperty("PortsProtocols")?.GetValue(x);
                    var Interconnect = GetPropertyValue(x, "Interconnect");
                    string strInterconnectPortNumber = "";

                    // strInterconnectPortNumber accumulates across all of this interconnect's
                    // protocols. strInterconnectPortProtocol and InterconnectPortNumber restart
                    // for each protocol.
                    foreach (NormalizedPortsAndProtocols PP in PortsInterconnects as IEnumerable<NormalizedPortsAndProtocols>)
                    {
                        if (strInterconnectPortNumber != "")
                        {
                            strInterconnectPortNumber += ", ";
                        }

                        string strInterconnectPortProtocol = "";

                        if (strInterconnectPortProtocol != "")
                        {
                            strInterconnectPortProtocol += ", ";
                        }

                        string InterconnectPortNumber = "";

                        if (PP.StartPort == PP.EndPort)
                        {
                            InterconnectPortNumber += PP.StartPort.ToString();
                        }
                        else if (Math.Abs(PP.StartPort - PP.EndPort) == 1)
                        {
                            InterconnectPortNumber += PP.StartPort.ToString() + ", " + PP.EndPort.ToString();
                        }
                        else
                        {
                            InterconnectPortNumber = InterconnectPortNumber + PP.StartPort.ToString() + "-" + PP.EndPort.ToString();
                        }

                        strInterconnectPortNumber += InterconnectPortNumber;
                        strInterconnectPortProtocol += InterconnectPortNumber;

                        // Rows added here hold only this protocol's range. In the shared list they
                        // follow all the plain Ports rows.
                        lWorkFlowNormalizedControls.Add(
                            new
                            {
                                portProtocolItem = PP,
                                portList = strInterconnectPortProtocol
                            }
                        );

                        // PortProtocolList is a snapshot of the running list at this point.
                        // Example: protocols 443 then 8000-8080 give entries holding 443 and then
                        // 443, 8000-8080.
                        dynamic interconnectPPItem = new ExpandoObject();
                        interconnectPPItem.PPItem = PP;
                        interconnectPPItem.PortProtocolList = strInterconnectPortNumber;

                        interconnectPP.Add(interconnectPPItem);
                    }

                    // The summary row for the interconnect carries the comma-separated ranges of
                    // all its protocols. It is an empty string when the interconnect has none.
                    items.Add(new
                    {
                        interconnectItem = Interconnect,
                        interconnectPortList = strInterconnectPortNumber
                    });

                    // LstInterconnects gets one dynamic object per interconnect, holding the
                    // interconnect and its list of per-protocol expando objects. This sits
                    // alongside the anonymous summary added to items.
                    dynamic item = new ExpandoObject();
                    item.Interconnect = Interconnect;
                    item.PortProtocol = interconnectPP;
                    LstInterconnects.Add(item);
                }

                var tmpControlDeviations = new List<Atlas.Models.Deviations>();

                // A deviation with no OtherIdentifier gets one built from its Id, written back
                // onto the source object. Example: Id 42 becomes DR-42.
                foreach (var d in src.Deviations)
                {
                    if (string.IsNullOrEmpty(d.OtherIdentifier))
                    {
                        d.OtherIdentifier = "DR-" + d.Id;
                    };

                    tmpControlDeviations.Add(d);
                }

                // These results are assigned only here, after every loop above has finished. An
                // exception anywhere earlier leaves ports, interconnects, deviations and
                // cryptography at their previous values.
                PortsProtocols = lWorkFlowNormalizedControls;
                Interconnects = items;
                AllPortsProtocols = all;

                this.Deviations = tmpControlDeviations;

                CryptographyDit = lCryptoDit;
                CryptographyDar = lCryptoDar;
                CryptographyOth = lCryptoOth;

                Console.WriteLine("Interconnect Ports and Protocols processed");
                Console.WriteLine("All Data Staged!");
            }
            catch (Exception ex)
            {
                // Any exception ends staging at this point. It is printed and swallowed, and the
                // returned task completes normally.
                Console.WriteLine("Error message in StageMegaAPIData method: " + ex.Message + " =>" + ex.StackTrace);
            }
        }
        #endregion
    }
}
