namespace Atlas.Application.Models
{
    /// <summary>
    /// The inference endpoint's chat completion answer: the model, its choices (each a message)
    /// and the tokens used.
    /// </summary>
    public class LanguageModelQueryResponse
    {
        public string id { get; set; }
        public string model { get; set; }
        public List<Choice> choices { get; set; } = new();
        public TokenUsage usage { get; set; }

        public class Choice
        {
            public int index { get; set; }
            public LanguageModelMessage message { get; set; }
            public string finish_reason { get; set; }
        }

        public class TokenUsage
        {
            public int prompt_tokens { get; set; }
            public int completion_tokens { get; set; }
            public int total_tokens { get; set; }
        }
    }
}
