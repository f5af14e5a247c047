using Microsoft.AspNetCore.Identity;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class atlasUser : IdentityUser
    {
        public int? TenantId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string WorkPhone { get; set; }
        public string MobilePhone { get; set; }
        public string Address { get; set; }
        public string Company { get; set; }
        public string JobTitle { get; set; }
        public string PictureURL { get; set; }
        public bool EmailNotifications { get; set; }
        public int? OrgId { get; set; }
        public string ExternalId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime? LastLogin { get; set; }
        public bool ReadOnly { get; set; }
        public string ThemeMode { get; set; }
        public bool Activated { get; set; }
        public string AccessToken { get; set; }
        public DateTime TokenExpiration { get; set; }
        public bool ldapUser { get; set; }
        public DateTime DateDeactivated { get; set; }
        public virtual Organization Org { get; set; }
        public byte[] Avatar { get; set; }
        public string LeftWidgets { get; set; }
        public string RightWidgets { get; set; }
        public string FullName { get; set; }
        public bool ssoUser { get; set; }
        public string AuthenticatorKey { get; set; }
        public DateTime? LastPasswordChange { get; set; }
        public DateTime? PasswordExpirationDate { get; set; }
        public int? TenantsId { get; set; }
        /// <summary>
        /// LastName and FirstName under the names the policy lists read (PoliciesController).
        /// </summary>
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string Last_name { get => LastName; set => LastName = value; }
        public string DisplayName { get; set; }
        public string ShortName { get; set; }
        public string HomePageUrl { get; set; }
        public int? FavoriteDashboardId { get; set; }
        public string UserId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string First_name { get => FirstName; set => FirstName = value; }
        public virtual List<atlasUserRole> UserRoles { get; set; } = new List<atlasUserRole>();
        public bool IsDeleted { get; set; }
        public bool is_superuser { get; set; }
        public bool is_authenticated { get; set; }
        public bool IsAuditorUser { get; set; }
        public string acronym { get; set; }
        public string Interconnections { get; set; }
        public Roles? Role { get; set; }
    }
}
