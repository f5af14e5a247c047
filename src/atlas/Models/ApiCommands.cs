namespace atlas.Models
{
    public partial class ApiCommands
    {
        public int Id { get; set; }
        public string ApiCommandName { get; set; }
    }
}
