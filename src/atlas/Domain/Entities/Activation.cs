namespace Atlas.Domain.Entities
{
    /// <summary>
    /// The account confirmation body: the user and the password that replaces the old one.
    /// </summary>
    public class Activation
    {
        public string UserId { get; set; }
        public string OldPassword { get; set; }
        public string Password { get; set; }
    }
}
