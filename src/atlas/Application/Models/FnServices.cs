namespace Atlas.Application.Models
{
    /// <summary>
    /// The names of the language-model services a LanguageModelQueryRequest asks for (its Service).
    /// </summary>
    public static class FnServices
    {
        public const string SecurityControlAudit = nameof(SecurityControlAudit);
    }
}
