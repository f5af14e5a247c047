using System.Text.Json;

namespace Atlas.Desktop.Flow;

/// <summary>
/// Pure data for the conversation flow graph: labelled nodes on one
/// swimlane per actor, on a shared time axis, and the edges between
/// them. Kept free of widgets so the producer and the renderer stay
/// decoupled.
/// </summary>


/// <summary>
/// Name and Label are fixed per lane; Model, Working, Tokens and Cost can change while the graph is
/// live.
/// </summary>
public sealed class FlowLane(string name, string label, string role)
{
    public string Name { get; } = name;
    public string Label { get; } = label;
    public string Role { get; } = role;
    public string Model { get; set; } = "";
    public bool Working { get; set; }
    public long Tokens { get; set; }
    public double Cost { get; set; }
    // Derived by the layout, not by the provider:
    public int Rows { get; set; } = 1;
    public double Top { get; set; }
    public double Height { get; set; }
}

/// <summary>
/// Lane is an index into the lane list, not a lane name.
/// </summary>
public sealed class FlowNode(string id, FlowKind kind, int lane,
    string title, string text)
{
    public string Id { get; } = id;
    public FlowKind Kind { get; } = kind;
    public int Lane { get; } = lane;
    public string Title { get; set; } = title;
    public string Text { get; set; } = text;
    /// <summary>
    /// Detail starts as the full text and can diverge once Text is changed.
    /// </summary>
    public string Detail { get; set; } = text;
    public string Meta { get; set; } = "";
    public string Tone { get; set; } = "";
    public string From { get; set; } = "";
    public string Tool { get; set; } = "";
    // Derived by the layout:
    public int Rank { get; set; }
    public int Row { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
}

/// <summary>
/// From and To hold node Ids, so Ids must be unique for edges to resolve.
/// </summary>
public sealed record FlowEdge(string From, string To, FlowLink Kind);
