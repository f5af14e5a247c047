/*
 * Names six flow link kinds, valued zero through five in declared order.
 */
namespace Atlas.Desktop.Flow;

public enum FlowLink
{
    Next,
    Message,
    Output,
    Depends,
    Review,
    Assign,
}
