namespace Atlas.Models
{
    public partial class Question
    {
        public int Id { get; set; }
    }
}
