/*
 * Tree node holding a Syncfusion table row and an id. Its report is "Row" with no line break, so
 * the next report runs on after it.
 */
using Syncfusion.DocIO.DLS;

namespace Atlas.DocumentSubSystem;

public class RowNode : Component
{
    private readonly WTableRow _tableRow;

    public RowNode(WTableRow tableRow, string id = "")
    {
        _tableRow = tableRow;
        this.id = id;
    }

    public override string ReportTargetInformation()
    {
        return "Row";
    }
}
