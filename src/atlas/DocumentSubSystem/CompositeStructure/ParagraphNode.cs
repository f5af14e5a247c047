/*
 * Wraps a Word paragraph as a component whose report prints a "[Paragraph]" header, the base
 * component's id and the paragraph text, or only the id when no paragraph is held.
 */
using Syncfusion.DocIO.DLS;

namespace Atlas.DocumentSubSystem.CompositeStructure;

public class ParagraphNode : Component
{
    private readonly WParagraph _wParagraph;

    public ParagraphNode(WParagraph wParagraph, string id = "")
    {
        _wParagraph = wParagraph;
    }

    public override string ReportTargetInformation()
    {
        var str = "[Paragraph]" + Environment.NewLine;
        if (_wParagraph != null) return str + id + _wParagraph.Text + Environment.NewLine;
        return str + id + Environment.NewLine;
    }
}
