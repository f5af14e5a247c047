/*
 * Tree node wrapping a Syncfusion block content control, kept privately with an id, whose report
 * is fixed text with no line break.
 */
using Syncfusion.DocIO.DLS;

namespace Atlas.DocumentSubSystem;

public class BlockControlNode : Component
{
    private readonly BlockContentControl _blockContentControl;

    public BlockControlNode(BlockContentControl blockContentControl, string id = "")
    {
        _blockContentControl = blockContentControl;
        this.id = id;
    }

    public override string ReportTargetInformation()
    {
        return "i am a block Control";
    }
}
