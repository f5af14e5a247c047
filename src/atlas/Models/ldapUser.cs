namespace atlas.Models
{
    public partial class ldapUser
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public int TenantId { get; set; }
        public string JobTitle { get; set; }
        public string WorkPhone { get; set; }
        public string MobilePhone { get; set; }
        public bool Authenticated { get; set; }
    }
}
