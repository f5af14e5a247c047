using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The asset fields the report builder offers; each takes the asset's member of the same name.
    /// </summary>
    public class AssetReportModel : IReportResponseModel
    {
        [Display(Name = "Asset Id")] public int Id { get; set; }
        public string Name { get; set; }
        [Display(Name = "Asset Category")] public string AssetCategory { get; set; }
        [Display(Name = "Asset Type")] public string AssetType { get; set; }
        public string Status { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        [Display(Name = "Serial Number")] public string SerialNumber { get; set; }
        [Display(Name = "IP Address")] public string IPAddress { get; set; }
        public string FQDN { get; set; }
        [Display(Name = "Operating System")] public string OperatingSystem { get; set; }
        [Display(Name = "OS Version")] public string OSVersion { get; set; }
        [Display(Name = "Software Name")] public string SoftwareName { get; set; }
        [Display(Name = "Software Version")] public string SoftwareVersion { get; set; }
        [Display(Name = "Asset Owner")] public PersonReportModel AssetOwner { get; set; }
    }
}
