namespace atlas.Models
{
    public partial class QuestionGroupMembership
    {
        public int Id { get; set; }
    }
}
