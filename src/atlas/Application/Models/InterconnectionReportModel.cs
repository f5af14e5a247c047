using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The interconnection fields the report builder offers; each takes the interconnection's member of the same name.
    /// </summary>
    public class InterconnectionReportModel : IReportResponseModel
    {
        [Display(Name = "Interconnection Id")] public int Id { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        [Display(Name = "Connection Type")] public string ConnectionType { get; set; }
        [Display(Name = "Agreement Date")] public DateTime? AgreementDate { get; set; }
        [Display(Name = "Expiration Date")] public DateTime ExpirationDate { get; set; }
        [Display(Name = "Interconnect Owner")] public PersonReportModel InterconnectOwner { get; set; }
    }
}
