namespace Atlas.Application.Services;

/// <summary>
/// A record named in a request doesn't exist or isn't visible to the user (the control reassignment
/// answers it with 404).
/// </summary>
public class RequestedRecordNotFoundException : Exception
{
    public RequestedRecordNotFoundException(string message) : base(message)
    {
    }
}
