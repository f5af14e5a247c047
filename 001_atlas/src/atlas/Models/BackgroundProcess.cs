namespace atlas.Models
{
    public partial class BackgroundProcess
    {
        public int Id { get; set; }
    }
}
