/*
 * Maps comma-separated status and responsibility strings onto boolean flag properties of a
 * controlImplementation record. Two lookup lists are loaded once from JSON files under the
 * application base directory when the class is first used. Each entry pairs a property name with
 * the text values that switch that property on. UpdateControlBValues builds the set of tokens,
 * sets each matching bool property by reflection, and writes the merged strings back. GetStatuses
 * and GetOrigins hand out the same shared lists that the method reads, so changes made through
 * them affect later updates.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Models;
using atlas.Models;
using Newtonsoft.Json;

namespace atlas.Helpers;

public static class ControlImplementationBValueUpdate
{
    private static readonly List<ControlField> Statuses;
    private static readonly List<ControlField> Origins;

    /// <summary>
    /// Blocks on each file read, so the first access to the class waits for both files. A missing
    /// or unreadable file makes the static constructor throw, and the type then fails to
    /// initialize.
    /// </summary>
    static ControlImplementationBValueUpdate()
    {
        Statuses = Task.Run(() =>
            JsonConvert.DeserializeObject<List<ControlField>>(
                System.IO.File.ReadAllText(
                    Path.Combine(
                        AppDomain.CurrentDomain.BaseDirectory,
                        "Application",
                        "Modules",
                        "ControlFields",
                        "ControlStatuses.json"))))
        .Result;

        Origins = Task.Run(() =>
            JsonConvert.DeserializeObject<List<ControlField>>(
                System.IO.File.ReadAllText(
                    Path.Combine(
                        AppDomain.CurrentDomain.BaseDirectory,
                        "Application",
                        "Modules",
                        "ControlFields",
                        "ControlOrigins.json"))))
        .Result;
    }

    public static List<ControlField> GetStatuses() => Statuses;

    public static List<ControlField> GetOrigins() => Origins;

    public static controlImplementation UpdateControlBValues(controlImplementation? recordFromDb, List<ImplementationObjectives> parts, CancellationToken cancellationToken = default)
    {
        // Tokens come from the parts when there are any, otherwise from the record's own Status.
        // Example: parts with "Planned, Implemented" and "Implemented" give ["Planned",
        // "Implemented"].
        var newStatus = parts.Count > 0
            ? parts.Where(x => !string.IsNullOrEmpty(x.Status))
                .SelectMany(x => x.Status.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                .Select(s => s.Trim())
                .Where(s => !string.IsNullOrEmpty(s))
                .Distinct()
                .ToArray()
            : !string.IsNullOrEmpty(recordFromDb.Status)
                ? recordFromDb.Status.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Select(s => s.Trim())
                    .Where(s => !string.IsNullOrEmpty(s))
                    .Distinct()
                    .ToArray()
                : [];

        var newOrigin = parts.Count > 0
            ? parts.Where(x => !string.IsNullOrEmpty(x.Responsibility))
                .SelectMany(x => x.Responsibility.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                .Select(s => s.Trim())
                .Where(s => !string.IsNullOrEmpty(s))
                .Distinct()
                .ToArray()
            : !string.IsNullOrEmpty(recordFromDb.Responsibility)
                ? recordFromDb.Responsibility.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Select(s => s.Trim())
                    .Where(s => !string.IsNullOrEmpty(s))
                    .Distinct()
                    .ToArray()
                : [];

        foreach (var status in Statuses)
        {
            PropertyInfo? prop = recordFromDb.GetType().GetProperty(status.Property);

            // Only properties declared as plain bool are set; missing names, bool? and other types
            // are skipped. A flag becomes true when any token appears in that entry's Values, and
            // false otherwise.
            if (prop?.PropertyType == typeof(bool))
            {
                bool hasValue = newStatus.Any(statusValue => status.Values.Contains(statusValue));
                prop.SetValue(recordFromDb, hasValue);
            }
        }

        foreach (var origin in Origins)
        {
            PropertyInfo? prop = recordFromDb.GetType().GetProperty(origin.Property);

            if (prop?.PropertyType == typeof(bool))
            {
                bool hasValue = newOrigin.Any(originValue => origin.Values.Contains(originValue));
                prop.SetValue(recordFromDb, hasValue);
            }
        }

        // An empty token set clears the flags above but leaves the stored Status and
        // Responsibility strings unchanged.
        if(newStatus.Length > 0 && newStatus.Distinct().ToArray().Length != 0)
            recordFromDb.Status = string.Join(",", newStatus);
        if (newOrigin.Any() && newOrigin.Distinct().ToArray().Length != 0)
            recordFromDb.Responsibility = string.Join(",", newOrigin);

        return recordFromDb;
    }
}
