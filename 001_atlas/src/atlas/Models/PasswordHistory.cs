namespace atlas.Models
{
    public partial class PasswordHistory
    {
        public int Id { get; set; }
    }
}
