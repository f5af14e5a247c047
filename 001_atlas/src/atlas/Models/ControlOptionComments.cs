namespace atlas.Models
{
    public partial class ControlOptionComments
    {
        public int Id { get; set; }
    }
}
