namespace atlas.Models
{
    /// <summary>
    /// A user as a sign-in provider (SAML, directory) or an administrator hands it in: who the user
    /// is, the tenant and roles to give, and the profile fields of a new account.
    /// </summary>
    public class Registration
    {
        public string UserName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int TenantId { get; set; }
        public string[] Roles { get; set; }
        public string ExternalId { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string JobTitle { get; set; }
        public string WorkPhone { get; set; }
        public string MobilePhone { get; set; }
        public string PictureURL { get; set; }
        public int? OrgId { get; set; }
        public bool ReadOnly { get; set; }
        public bool EmailNotifications { get; set; }
        public string ThemeMode { get; set; }
        public int? FavoriteDashboardId { get; set; }
        public string HomePageUrl { get; set; }
    }
}
