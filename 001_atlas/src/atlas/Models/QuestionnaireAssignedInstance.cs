namespace atlas.Models
{
    public partial class QuestionnaireAssignedInstance
    {
        public int Id { get; set; }
    }
}
