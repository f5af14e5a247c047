using System.Text.Json;
using Atlas.Protocol;

namespace Atlas.Desktop;

/// <summary>One row of the transcript: a user message, an assistant reply, a tool call or a notice.</summary>
public abstract class ChatItem : Observable
{
    /// <summary>Newly arrived, so the list animates it in once.</summary>
    public bool Fresh { get; set; }

    /// <summary>One item of the core's display list ({kind: user|assistant|tool|team|notice, …}, as the flow graph reads
    /// them too); other kinds give null.</summary>
    public static ChatItem? FromDisplay(JsonElement item)
    {
        string Str(string name) => ServerMessage.Str(item, name);
        switch (Str("kind"))
        {
            case "user":
                return new UserItem(Str("text"), item.TryGetProperty("files", out var files) && files.ValueKind == JsonValueKind.Array
                    ? files.EnumerateArray().Select(file => file.GetString() ?? "").ToArray() : []);
            case "assistant":
                var assistant = new AssistantItem { Text = Str("text"), Thinking = Str("thinking") };
                if (Str("error") is { Length: > 0 } error) assistant.SetError("出错了", error, error, Str("errorAction"));
                return assistant;
            case "tool":
                var tool = new ToolItem(Str("name"), Str("summary"))
                {
                    Id = Str("id"), Output = Str("output"), IsRunning = false,
                    IsError = item.TryGetProperty("isError", out var failed) && failed.ValueKind == JsonValueKind.True,
                };
                tool.Finish(item);
                if (tool.Name == "delegate") { tool.StartSubtasks(); tool.FinishSubtasks(); }
                return tool;
            case "team":
            case "notice":
                return new NoticeItem(Str("text"), Str("tone") == "error");
            default:
                return null;
        }
    }
}
