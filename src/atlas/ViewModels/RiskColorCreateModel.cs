/*
 * Carries a color paired with integer Minimum and Maximum values, for creating a risk color entry.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class RiskColorCreateModel
    {

        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Color { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }


    }

}
