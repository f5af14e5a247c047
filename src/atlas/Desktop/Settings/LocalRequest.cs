namespace Atlas.Desktop.Settings;

/// <summary>A local API request by action name, with an optional body: {"action": …, "body": …}.</summary>
public sealed class LocalRequest<T>
{
    public LocalRequest() { }

    public LocalRequest(string action) => Action = action;

    public string Action { get; init; } = "";
    public T? Body { get; init; }
}
