namespace Atlas.Models
{
    public partial class SecurityCheckControlMappings
    {
        public int Id { get; set; }
    }
}
