/*
 * Holds license details as four strings, so ExpirationDate and Users are not parsed or checked
 * here.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Atlas.ResponseModels
{
    public class LicenseResponseModel
    {
        public string LicenseType { get; set; }
        public string Users { get; set; }
        public string ExpirationDate { get; set; }
        public string InstanceID { get; set; }
    }
}
