namespace atlas.Models
{
    /// <summary>
    /// One user as UserService keeps them in the memory cache ("User-Tenants"): id, name, e-mail,
    /// tenant and whether they are an administrator.
    /// </summary>
    public class UserTenantCache
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public int? TenantId { get; set; }
        public bool IsAdmin { get; set; }
    }
}
