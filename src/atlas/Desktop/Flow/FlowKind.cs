/*
 * Names nine flow kinds; underlying values run from zero in declared order.
 */
namespace Atlas.Desktop.Flow;

public enum FlowKind
{
    Request,
    Message,
    Steps,
    Coord,
    Reply,
    Output,
    Error,
    Task,
    Review,
}
