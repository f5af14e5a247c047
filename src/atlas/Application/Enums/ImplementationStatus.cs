/*
 * Implementation states whose Description attributes carry the display text. The numeric values
 * step by five.
 */
using System.ComponentModel;

namespace Atlas.Application.Enums;

public enum ImplementationStatus
{
    [Description("Fully Implemented")] FullyImplemented = 0,
    [Description("Partially Implemented")] PartiallyImplemented = 5,
    [Description("Not Implemented")] NotImplemented = 10,

}
