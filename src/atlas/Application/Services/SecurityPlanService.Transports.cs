/*
 * Reads and writes the transport section of a security plan through stored procedures on the
 * shared `db` helper. The grid method first reads a header record to choose a constraint. It then
 * runs several read procedures plus a maritime intelligence lookup and bundles the results into
 * one anonymous object. Each update method copies a view model into a `DbParam` of named, typed
 * parameters and runs one update procedure, returning a fixed success result. The insert method
 * starts from `BuildSecurityPlanParams`, adds the user id, and picks one of three insert
 * procedures from the model's wayfinder type and PDF flag.
 */
using Atlas.ServiceContracts;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Models;
using Atlas.Utilities;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using Serilog;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Intrinsics.Arm;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using static Atlas.Application.Models.AppLock;
using Microsoft.IdentityModel.Tokens;
using Microsoft.VisualBasic;
using static Atlas.Application.Models.ViewModels.CollectionViewModels.SecurityPlanVM;
using static Atlas.Application.Models.ViewModels.FormViewModels.SecurityPlanVM;
using static Atlas.Application.Models.ViewModels.TableViewModels.SecurityPlanVM;
using static Atlas.Application.Models.ViewModels.MyTaskVM;
using Quartz.Util;
using Newtonsoft.Json.Linq;
using System.Transactions;
using Atlas.Models;
using Syncfusion.DocIO.DocIORenderer;
using Syncfusion.DocIO;
using Syncfusion.OfficeChart;
using Syncfusion.DocIO.DLS;

namespace Atlas.Application.Services
{
    public sealed partial class SecurityPlanService : ISecurityPlanService
    {
        /// <summary>
        /// The calls run one after another, in the order written. Only the maritime intelligence
        /// call receives `cancellationToken`; the database procedures are not given it.
        /// </summary>
        public async Task<object> GetSecurityPlanTransportsGridData(int recordId, CancellationToken cancellationToken)
        {
            var record = await this.db.ExecuteProcAsync<WayfinderSharedDataVM>(HeaderProcedures.WayfinderSharedData, recordId).ConfigureAwait(false);

            // `CallShipFlag` of 0 gives "Seats", and any other value, such as 1, gives "Bookings".
            // Only the associated transports procedure receives this string, as its second
            // argument after `recordId`.
            string constraint = record[0].CallShipFlag == 0 ? "Seats" : "Bookings";

            // Callers read the results by these property names. `transportProfileInformation` is a
            // single row, or null when the procedure returns none, while the other entries hold
            // the full results as returned.
            return new
            {
                transportProfileInformation = (await this.db
                                                         .ExecuteProcAsync<HubSecurityPlanTransports_TransportProfileInformationVM>(HubSecurityPlanTransportsProcedures.HubSecurityPlanTransports_TransportProfileInformation, recordId)
                                                         .ConfigureAwait(false))
                    .FirstOrDefault(),

                associatedTransports = await this.db
                                                 .ExecuteProcAsync<HubSecurityPlanTransports_AssociatedTransportsVM>(HubSecurityPlanTransportsProcedures.HubSecurityPlanTransports_AssociatedTransports, recordId, constraint)
                                                 .ConfigureAwait(false),

                timeTransports = await this.db
                                                 .ExecuteProcAsync<HubSecurityPlanTransports_TimeTransportsVM>(HubSecurityPlanTransportsProcedures.HubSecurityPlanTransports_TimeTransports, recordId)
                                                 .ConfigureAwait(false),

                callShipTransports = await this.db
                                                 .ExecuteProcAsync<HubSecurityPlanTransports_CallShipTransportsVM>(HubSecurityPlanTransportsProcedures.HubSecurityPlanTransports_CallShipTransports, recordId)
                                                 .ConfigureAwait(false),

                maritimeIntelligence = await this.maritimeIntelligenceService
                                                 .GetMaritimeIntelligenceDataForSigPlanTransports(recordId, cancellationToken)
                                                 .ConfigureAwait(false),
            };
        }

        public async Task<HubSecurityPlanTransportInformationVM> GetSecurityPlanTransportInformationData(int recordId)
        {        
            // `FirstOrDefault` gives null when the procedure returns no row, and that null is
            // passed straight back, so callers must allow for it.
            var transportInformation = (await db.ExecuteProcAsync<HubSecurityPlanTransportInformationVM>(HubSecurityPlanTransportInformationProcedures.HubSecurityPlanTransportInformation, recordId)).FirstOrDefault();

            return transportInformation;
        }

        public async Task<Result<int>> UpdateSecurityPlanTransports(SecurityPlanTransportsVM model)
        {
            // Each `Add` call pairs a procedure parameter name with a `ParameterType` and the
            // model value, so the names here must match the update procedure's parameters.
            var param = new DbParam();

            param.Add("Id", ParameterType.Int, model.Id);
            param.Add("Reference", ParameterType.StringMedium, model.Reference);
            param.Add("Name", ParameterType.NString, model.Name);
            param.Add("TransportType_ExtSysLkpId", ParameterType.Int, model.TransportType_ExtSysLkpId);
            param.Add("MissionCategory_ExtSysLkpId", ParameterType.Int, model.MissionCategory_ExtSysLkpId);
            param.Add("OpsImpactArea_ExtSysLkpId", ParameterType.Int, model.OpsImpactArea_ExtSysLkpId);
            param.Add("Port_ExtSysLkpId", ParameterType.Int, model.Port_ExtSysLkpId);
            param.Add("TransportRank_ExtSysLkpId", ParameterType.Int, model.TransportRank_ExtSysLkpId);
            param.Add("TransportSecurityPosture_ExtSysLkpId", ParameterType.Int, model.TransportSecurityPosture_ExtSysLkpId);
            // The JSON text is passed through as a plain string and is not parsed or checked here.
            param.Add("SourceDocumentJson", ParameterType.String, model.SourceDocumentJson);
            param.Add("Command_ExtSysLkpId", ParameterType.Int, model.Command_ExtSysLkpId);
            param.Add("Site_ExtSysLkpId", ParameterType.Int, model.Site_ExtSysLkpId);
            param.Add("PlanningStatus_ExtSysLkpId", ParameterType.Int, model.PlanningStatus_ExtSysLkpId);
            param.Add("IncidentTypeAndGroup_ExtSysLkpId", ParameterType.Int, model.IncidentTypeAndGroup_ExtSysLkpId);
            param.Add("OriginPlannedPCOS_ExtSysLkpId", ParameterType.Int, model.OriginPlannedPCOS_ExtSysLkpId);
            param.Add("AmmendPlannedPCOS_ExtSysLkpId", ParameterType.Int, model.AmmendPlannedPCOS_ExtSysLkpId);

            // The result of the procedure is not read. The success result and its value of 1 are
            // fixed and do not depend on what the procedure did.
            await this.db.ExecuteProcAsync(SecurityPlanProcedures.Update_SecurityPlanTransports, param);

            return SuccessResult(1, "Record updated successfully");
        }

        /// <summary>
        /// Follows the same pattern as the transports update: lookup ids are sent as `Int`, and
        /// free-text risk fields are sent as `String`.
        /// </summary>
        public async Task<Result<int>> UpdateSecurityPlanInformation(SecurityPlanTransportInformationVM model)
        {
            var param = new DbParam();

            param.Add("Id", ParameterType.Int, model.Id);
            // `SpecialInstructions` and the risk factor text fields use `ParameterType.String`,
            // unlike `Reference`, which uses `StringMedium`.
            param.Add("SpecialInstructions", ParameterType.String, model.SpecialInstructions);
            param.Add("RiskFactorIntent_ExtSysLkpId", ParameterType.Int, model.RiskFactorIntent_ExtSysLkpId);
            param.Add("RiskFactorProgression", ParameterType.String, model.RiskFactorProgression);
            param.Add("Target_ExtSysLkpId", ParameterType.Int, model.Target_ExtSysLkpId);
            param.Add("RiskFactorCapabilitiesHostileRecon", ParameterType.String, model.RiskFactorCapabilitiesHostileRecon);
            param.Add("RiskFactorCapabilitiesUnmannedAndIndirect", ParameterType.String, model.RiskFactorCapabilitiesUnmannedAndIndirect);
            param.Add("RiskFactorCapabilitiesDirect", ParameterType.String, model.RiskFactorCapabilitiesDirect);
            param.Add("RiskFactorCapabilitiesAviation", ParameterType.String, model.RiskFactorCapabilitiesAviation);
            param.Add("RiskFactorCapabilitiesPersonnel", ParameterType.String, model.RiskFactorCapabilitiesPersonnel);
            param.Add("RiskFactorCapabilitiesPIED", ParameterType.String, model.RiskFactorCapabilitiesPIED);
            param.Add("RiskContext", ParameterType.String, model.RiskContext);


            // As with the other updates, the returned value 1 does not come from this call.
            await this.db.ExecuteProcAsync(SecurityPlanProcedures.Update_SecurityPlanInformation, param);

            return SuccessResult<int>(1, "Record updated successfully");
        }

        /// <summary>
        /// Unlike the two updates above, this one reports success with no data value, only the
        /// message.
        /// </summary>
        public async Task<Result<string>> UpdateSecurityPlanHUVInformation(SecurityPlansHUVInformationVM model)
        {
            var param = new DbParam();

            param.Add("Id", ParameterType.Int, model.Id);
            param.Add("Reference", ParameterType.StringMedium, model.Reference);
            param.Add("DisplayTitle", ParameterType.NString, model.DisplayTitle);
            param.Add("Class_ExtSysLkpId", ParameterType.Int, model.Class_ExtSysLkpId);
            param.Add("VesselOperatingCategory_ExtSysLkpId", ParameterType.Int, model.VesselOperatingCategory_ExtSysLkpId);
            param.Add("FuturePort_ExtSysLkpId", ParameterType.Int, model.FuturePort_ExtSysLkpId);

            await db.ExecuteProcAsync(SecurityPlanProcedures.Update_SecurityPlanHUVInformation, param);

            // The result carries null as its data, so callers should use the message or the
            // success state rather than the value.
            return SuccessResult<string>(null, "Record updated successfully");
        }

        public async Task<int?> InsertSecurityPlan(SecurityPlanTransportsVM model, int? httpContextUserId)
        {
            // `BuildSecurityPlanParams` supplies the shared insert parameters. The user id is
            // added afterwards, so all three insert procedures receive it.
            var param = this.BuildSecurityPlanParams(model);
            int returnedId;

            param.Add("User_Id", ParameterType.Int, httpContextUserId.ToObject());

            // `"STS"` with `IsPdf` true uses the PDF insert, and `"STS"` with `IsPdf` false or
            // null uses the Excel insert. Any other `WayfinderType` uses the general insert. The
            // comparison is exact, so a value like "sts" goes to the general insert. Each
            // procedure returns the new id as a scalar `int`.
            returnedId = model.WayfinderType == "STS"
                ? model.IsPdf == true
                ? await this.db.ExecuteScalarAsync<int>(SecurityPlanProcedures.Insert_SecurityPlan_Pdf, param)
                : await this.db.ExecuteScalarAsync<int>(SecurityPlanProcedures.Insert_SecurityPlan_Excel, param)
                : await this.db.ExecuteScalarAsync<int>(SecurityPlanProcedures.Insert_SecurityPlan, param);

            // The `int` result is widened to `int?`, so this path never returns null itself.
            return returnedId;
        }       

    }
}
