/*
 * Declares the FedRAMP export operations that turn loaded security plans, issues, controls, assets
 * and deviations into files. Most methods take entity lists plus a FileMetaData that names the
 * output and return a FileStreamResult an MVC action can send. The PoAM export instead returns a
 * raw FileStream, and the XML export returns a Stream. The two methods that take only an id return
 * bool rather than a file. Every method accepts an optional CancellationToken.
 */
using atlas.ViewModels;
using Atlas.Exports.Services;
using atlas.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Enums;
using Atlas.Application.Models;
using Atlas.Models;

namespace Atlas.ServiceContracts
{
    public interface IFedrampExportService 
    {
        public Task<FileStreamResult> ExportFedRampRev5CisCrmControls(FedRampCisCrmExportViewModel data, FileMetaData fileMetaData, CancellationToken cancellationToken = default);
        
        public Task<FileStreamResult> ExportFedrampDeviationRequestExport(List<security_plans> securityPlanList, List<Deviations> deviationList, List<IssueUpdateModel> parentIssues,string exportConfigFilepath,FileMetaData fileMetaData, CancellationToken cancellationToken = default);

        
        public Task<FileStream> ExportFedRampSecurityPlanPoams(security_plans ssp, List<atlas.Models.issues> issues, ExportEnums.FedRAMPVersion version, FileMetaData fileMetaData, CancellationToken cancellationToken = default);
        
        public Task<bool> ExportFedRampSecurityPlanPoamsIdOnly(int securityPlanId, CancellationToken cancellationToken = default);
        public Task<FileStreamResult> ExportFedRampTestCaseProcedures(atlas.Models.security_plans ssp, List<atlas.Models.controlImplementation> controls, ExportEnums.FedRAMPVersion version, FileMetaData fileMetaData, CancellationToken cancellationToken = default);
        public Task<FileStreamResult> ExportFedrampRev5RiskExposure(atlas.Models.security_plans ssp, List<atlas.Models.issues> poams, FileMetaData fileMetaData, CancellationToken cancellationToken = default);
        public Task<FileStreamResult> ExportFedRampRev5Inventory(atlas.Models.security_plans ssp, List<Atlas.Models.assets> assets, FileMetaData fileMetaData, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes ExportService.FileMetaData from Atlas.Exports.Services, which is a different type
        /// from the struct nested below, so the two are not interchangeable.
        /// </summary>
        public Task<Stream> ExportFedrampXml(ExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);

        public Task<bool> ExportAndUploadFedRampRev5Inventory(int sspId, CancellationToken cancellationToken = default);

        /// <summary>
        /// A value type that is copied on each call, so an implementation that sets FileName
        /// changes only its own copy, never the caller's.
        /// </summary>
        public struct FileMetaData
        {
            public string FileName { get; set; }
        }
    }

}
