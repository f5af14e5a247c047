using atlas.Models;

namespace atlas.settings
{
    /// <summary>
    /// What IssuesController hands the eMASS POA&amp;M item export of a plan (Services/Emailer): the
    /// issue it loaded and the Guids of the issues in the set.
    /// </summary>
    public class EmassPOAMItemRequestObject
    {
        public issues issue { get; set; }
        public List<string> guids { get; set; } = new List<string>();
    }
}
