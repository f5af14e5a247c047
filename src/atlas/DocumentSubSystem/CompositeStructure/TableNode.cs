/*
 * Wraps a Word table as a component and exposes its rows, with the table stored as the base
 * FormComponent. The report walks every row and cell. For each cell it writes the type name of the
 * first child of the row's first cell, then the text of each paragraph in that cell.
 */
using Syncfusion.DocIO.DLS;

namespace Atlas.DocumentSubSystem.CompositeStructure;

public class TableNode : Component
{
    private readonly WTable _table;
    private readonly string _id;
    public WRowCollection rows { get; set; }
    
    public TableNode(WTable table, string id = "")
    {
        _id = id;
        _table = table;
        rows = _table.Rows;
        FormComponent = table;
    }

    public override string ReportTargetInformation()
    {
        var str = string.Empty;
        {
            str = str + "[Table]" + Environment.NewLine;
            for (var i = 0; i <= rows.Count - 1; i++)
            {
                var tr = rows[0];
                var tb = ((WTextBody)rows[i].Cells[0]).ChildEntities[0];
                for (var j = 0; j < rows[i].Cells.Count; j++)
                {
                    str = str + tb.GetType().Name + Environment.NewLine;
                    // Only children whose exact type is WParagraph are printed; other entities,
                    // such as nested tables, are skipped.
                    if (((WTextBody)rows[i].Cells[j]).ChildEntities.Count != 0)
                        for (var k = 0; k < ((WTextBody)rows[i].Cells[j]).ChildEntities.Count; k++)
                            if (((WTextBody)rows[i].Cells[j]).ChildEntities[k].GetType()
                                == typeof(WParagraph))
                            {
                                var paragraph = ((WTextBody)rows[i].Cells[j]).ChildEntities[k] as WParagraph;
                                if (paragraph != null)
                                    str = str + paragraph.Text + Environment.NewLine;
                                else
                                    str += Environment.NewLine;
                            }
                }
            }

            // The id comes before the "[Table]" header, whereas the paragraph report places it
            // after its header.
            return _id + str + Environment.NewLine;
        }
    }
}
