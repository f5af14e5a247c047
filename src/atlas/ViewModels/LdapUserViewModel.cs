/*
 * Carries one directory user's name, contact details, job title and tenant, plus two flags, keyed
 * by user name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace atlas.ViewModels
{
    /// <summary>
    /// NotMapped keeps Entity Framework from mapping this class to any table, while Key still marks
    /// UserName as its identity.
    /// </summary>
    [NotMapped]
    public class LdapUserViewModel
    {
        [Key]
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string WorkPhone { get; set; }
        public string MobilePhone { get; set; }
        public string JobTitle { get; set; }
        public int TenantId { get; set; }
        public bool Authenticated { get; set; }
        public bool IsLdapUser { get; set; }
    }
}
