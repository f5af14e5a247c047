namespace atlas.Models
{
    public partial class Questionnaires
    {
        public int Id { get; set; }
    }
}
