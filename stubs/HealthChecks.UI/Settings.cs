// Stand-in for the Settings type of the AspNetCore.HealthChecks.UI package (not served by the package
// registry here). Holds only the options Atlas sets: how many UI API calls may run at once, how long an
// evaluation stays fresh, and how many history entries are kept.
namespace HealthChecks.UI.Configuration;

public class Settings
{
    internal int ApiMaxActiveRequests { get; private set; } = 3;
    internal int EvaluationTimeInSeconds { get; private set; } = 10;
    internal int MaximumExecutionHistoriesPerEndpoint { get; private set; } = 100;

    public Settings SetApiMaxActiveRequests(int apiMaxActiveRequests)
    {
        ApiMaxActiveRequests = apiMaxActiveRequests;
        return this;
    }

    public Settings SetEvaluationTimeInSeconds(int seconds)
    {
        EvaluationTimeInSeconds = seconds;
        return this;
    }

    public Settings MaximumHistoryEntriesPerEndpoint(int maxValue)
    {
        MaximumExecutionHistoriesPerEndpoint = maxValue;
        return this;
    }
}
