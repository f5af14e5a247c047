namespace Atlas.Application.Models
{
    /// <summary>
    /// One chat message sent to or received from the language model.
    /// </summary>
    public class LanguageModelMessage
    {
        public string role { get; set; }
        public string content { get; set; }
    }
}
