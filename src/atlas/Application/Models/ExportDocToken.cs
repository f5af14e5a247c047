namespace Atlas.Application.Models
{
    /// <summary>
    /// A token found in an export template and how often it occurs.
    /// </summary>
    public class ExportDocToken
    {
        public string TokenValue { get; set; }
        public int Occurrences { get; set; }
    }
}
