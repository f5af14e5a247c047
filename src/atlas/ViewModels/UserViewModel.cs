/*
 * Shows a user's profile, contact, organisation and account details, plus flags for how the user
 * signs in and uses the interface.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class UserViewModel
    {
        /// <summary>
        /// The key is a string, not an int like most view models here, so lookups by this id
        /// compare strings.
        /// </summary>
        [Key]
        public string Id { get; set; }
        
        public string? Name { get; set; } //concat FName LName
        
        public string? FirstName { get; set; }
        
        public string? LastName { get; set; }
        
        public string? UserName { get; set; }
        
        public byte[]? Avatar { get; set; }
        
        public string? Email { get; set; }
        
        public string? WorkPhone { get; set; }
        
        public string? MobilePhone { get; set; }
        
        public string? Company { get; set; }
        
        public string? Address { get; set; }
        
        public string? JobTitle { get; set; }
        
        public string? Org { get; set; }
        
        public int? OrgId { get; set; }
        
        /// <summary>
        /// Every bool in this class starts false, so a new instance is not activated, receives no
        /// email notifications, and is neither read-only nor in edit mode.
        /// </summary>
        public bool Activated { get; set; } = false;
        
        public bool EmailNotifications { get; set; } = false;
        
        #region LDAP
        
        /// <summary>
        /// TenantId is a non-nullable int, so it reads 0 when not set.
        /// </summary>
        public int TenantId { get; set; }
        
        /// <summary>
        /// ldapUser and ssoUser are separate flags, and nothing in this type stops both from being
        /// true.
        /// </summary>
        public bool ldapUser { get; set; } = false;

        public bool ssoUser { get; set; } = false;
        
        public string? ExternalId { get; set; }
        
        #endregion
        
        public DateTime? DateCreated { get; set; }
        
        public DateTime? LastLogin { get; set; }
        
        public bool ReadOnly { get; set; } = false;
        
        public bool EditMode { get; set; } = false;
        
        public string? ThemeMode { get; set; }
        
        public string? Initials { get; set; }
        
        public DateTime? LastPasswordChange { get; set; }
        
        public DateTime? PasswordExpirationDate { get; set; }
    }
}
