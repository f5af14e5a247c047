/*
 * Holds configuration values (domain, license key and log retention) plus identity and audit
 * fields. It is the only response model in this set that implements IBaseResponseModel.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class ConfigResponseModel : IBaseResponseModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; } = null!;
        public string? Domain { get; set; }
        public string? LicenseKey { get; set; }
        /// <summary>
        /// LogRetention is a plain int with no unit fixed here; unset, it reads as 0.
        /// </summary>
        public int LogRetention { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
