using System;
using System.Collections.Generic;

namespace atlas.Helpers;

/// <summary>
/// Marks an entity property that the "workbench" view filters on (QueryHelper.WorkbenchSearch): with no
/// values the property must contain the user's workbench value; with values, each value adds a
/// Contains filter, preceded by Op (for example "!" to exclude it).
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class WorkbenchAttribute : Attribute
{
    public WorkbenchAttribute(string op = "", params string[] values)
    {
        Op = op;
        Values = new List<string>(values);
    }

    public string Op { get; }

    public List<string> Values { get; }
}
