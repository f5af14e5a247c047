namespace atlas.Models
{
    public partial class Cryptography
    {
        public int Id { get; set; }
    }
}
