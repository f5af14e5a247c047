using atlas.Models;
namespace atlas.ViewModels
{
    public class QuestionnaireInstanceEmailViewModel
    {
        public string Email { get; set; }
        public QuestionnaireInstanceViewModel Instance { get; set; }
    }
}
