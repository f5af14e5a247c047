/*
 * Abstract set of RTF reading callbacks, where a subclass overrides every member to handle
 * document and group boundaries, keywords, control symbols and text runs.
 */
namespace Net.Pelsanex.NRtfTree.Core
{
    public abstract class SarParser
    {
        public abstract void StartRtfDocument();
        public abstract void EndRtfDocument();
        public abstract void StartRtfGroup();
        public abstract void EndRtfGroup();
        public abstract void RtfKeyword(string key, bool hasParameter, int parameter);
        public abstract void RtfControl(string key, bool hasParameter, int parameter);
        public abstract void RtfText(string text);
    }
}
