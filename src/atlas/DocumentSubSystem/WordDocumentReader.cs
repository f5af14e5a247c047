/*
 * Walks a Syncfusion Word document and mirrors its body as a tree of Component nodes under a new
 * FormComposite. Iterate hands every body entity of every section to Traverse. Traverse wraps
 * paragraphs, tables, block content controls, rows and row collections in matching node types,
 * adds each to the given parent and recurses into tables, controls and rows. It writes trace lines
 * to the console as it goes.
 */
using System.ComponentModel;
using Syncfusion.DocIO.DLS;

namespace Atlas.DocumentSubSystem;

public class WordDocumentReader : IDocumentReader
{
    private readonly WordDocument _wordDocument;

    /// <summary>
    /// Replaced on every Iterate call, so a second call builds a new tree instead of adding to the
    /// last one.
    /// </summary>
    private FormComposite _composite;

    public WordDocumentReader(WordDocument wordDocument)
    {
        _wordDocument = wordDocument;
    }
    public FormComposite Iterate(Action<object> onScan = null)
    {
        _composite = new FormComposite();
        
        // Runs once per section, walking the body entities of the current section.
        foreach (object entity in _wordDocument.Sections)
        {
            // The cast assumes every item in Sections is a WSection. Any other type would throw
            // InvalidCastException here.
            foreach (object bodyItem in ((WSection)entity).Body.ChildEntities)
            {
                Traverse(bodyItem, _composite);
            }
        }
        return _composite;
    }
    
    public void PauseOn(Predicate<string> stopOn = null)
    {
        throw new NotImplementedException();
    }

    public void Seek(string marker = null)
    {
        throw new NotImplementedException();
    }


    /// <summary>
    /// Types are matched exactly with GetType, so subclasses of these Syncfusion types match no
    /// branch. Any entity that matches nothing is dropped without a node. A null child throws at
    /// the first GetType call.
    /// </summary>
    private void Traverse(Object? child, Component formComposite)
    {
        if (child.GetType() == typeof(WParagraph))
        {
            Console.WriteLine("I am paragraph");
            var paragraph = child as WParagraph;
            Console.WriteLine(paragraph.Text);
            // Paragraphs become childless nodes, and their inline items are not visited.
            var innerParagraph = new CompositeStructure.ParagraphNode(paragraph, "I am Paragraph");
            formComposite.Add(innerParagraph);
        }
        if (child.GetType() == typeof(WTable))
        {
            Console.Write("I am table: ");
            var table = child as WTable;
            Console.WriteLine(table.Description);
            CompositeStructure.TableNode tableNode = new CompositeStructure.TableNode(table, "I am Table");
            formComposite.Add(tableNode);
            // Each row goes back through Traverse with the table node as parent. Example: a table
            // of 2 rows by 3 cells gives a TableNode with two RowNodes, and each row visits its 3
            // cells.
            foreach (var rows in table.Rows)
            {
                Traverse(rows, tableNode);
            } 
        }
        if (child.GetType() == typeof(BlockContentControl))
        {
            Console.WriteLine("I am block content control:");
            var blockControl = child as BlockContentControl;
            var blockNode = new BlockControlNode(blockControl, "I am Block Content Control");
            formComposite.Add(blockNode);
            // Children are traversed with the control node as parent, so a table inside a content
            // control nests beneath it.
            foreach (var inner in blockControl.ChildEntities)
            {
                Traverse(inner, blockNode);
            }
        }
        if (child.GetType() == typeof(WTableRow))
        {
            var row = child as WTableRow;
            var node = new RowNode(row,"I am Block Content Control");
            formComposite.Add(node);
            // Runs once per cell, visiting each cell individually.
            for (int i = 0; i <= row.Cells.Count - 1; i++)
            {
                Traverse(row.Cells[i], node);
            }
        }
        if (child.GetType() == typeof(WRowCollection))
        {
            var row = child as WRowCollection;
            Console.WriteLine("i am rowing");
            // The node is added before the loop, so it sits under the parent even when the
            // collection is empty.
            var node = new RowCollectionNode(row, "I am Block Content Control");
            formComposite.Add(node);
            for (int i = 0; i <= row.Count - 1; i++)
            {
                Traverse(row, node);
            }
        }
        
        // Cells produce only console output. No node is added and cell contents are not traversed,
        // so a table's tree stops at its rows.
        if (child.GetType() == typeof(WTableCell))
        {
            Console.WriteLine("I am cell");
        }
    }

}
