/*
 * Tree node holding a Syncfusion row collection and an id, whose report is one fixed line ending
 * in a newline.
 */
using Syncfusion.DocIO.DLS;

namespace Atlas.DocumentSubSystem;

public class RowCollectionNode : Component
{
    private readonly WRowCollection _rowCollection;

    public RowCollectionNode(WRowCollection rowCollection, string id = "")
    {
        _rowCollection = rowCollection;
        this.id = id;
    }

    public override string ReportTargetInformation()
    {
        return $"I am row colleciton" + Environment.NewLine;
    }
}
