using atlas.Models;

namespace atlas.settings
{
    /// <summary>
    /// What IssuesController hands the eMASS component export (Services/Emailer): the issue it loaded and the Guids of
    /// the issues in the set.
    /// </summary>
    public class EmassComponentHandlerRequestObject
    {
        public issues issue { get; set; }
        public List<string> guids { get; set; } = new List<string>();
    }
}
