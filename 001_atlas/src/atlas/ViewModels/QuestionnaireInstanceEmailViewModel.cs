using atlas.Models;
namespace atlas.ViewModels
{
    public class QuestionnaireInstanceEmailViewModel
    {
        public Email Email { get; set; }
        public string Instance { get; set; }
    }
}
