namespace Atlas.Launcher
{
    /// <summary>
    /// The language model the Regml service talks to, bound from
    /// RegmlAiModelRegistry:Models:{regmlModelSelector}: its endpoint and key, the header the key
    /// goes in, and the token sizes of its context window.
    /// </summary>
    public class LanguageModelConfig
    {
        public string RegmlInferenceEndpoint { get; set; }
        public string RegmlInferenceApiKey { get; set; }
        public string ApiKeyHeaderLabel { get; set; }
        public int ContextWindowTokensSize { get; set; }
        public int ContextReserveForModelReplyTokensSize { get; set; }
    }
}
