namespace atlas.Models
{
    public partial class ApiParameters
    {
        public int Id { get; set; }
        public int ApiCommandId { get; set; }
        public string ApiParameterName { get; set; }
    }
}
