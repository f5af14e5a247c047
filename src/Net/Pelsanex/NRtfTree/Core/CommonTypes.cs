namespace Net.Pelsanex.NRtfTree.Core
{
    /// <summary>
    /// Enumeration of posible token types
    /// </summary>
    public enum RtfTokenType
    {
        /// <summary>
        /// None marks the absence of a token.
        /// </summary>
        None,
        Keyword,
        Control,
        Text,
        Eof,
        GroupStart,
        GroupEnd
    };

    /// <summary>
    /// Enumeration of posible node types in the RTF tree
    /// </summary>
    public enum RtfNodeType
    {
        /// <summary>
        /// Root is the top node that holds the whole document.
        /// </summary>
        Root,
        Keyword,
        Control,
        Text,
        Group,
        None
    };
}
