/*
 * Carries three environment-derived settings; RegmlEnabledEnv reads false when unset.
 */
namespace Atlas.ResponseModels
{
    public class EnvironmentVariablesResponseModels
    {
        public string? appInsightsConn { get; set; } = null!;
        public bool RegmlEnabledEnv { get; set; }
        public string? RegmlUrlEnv { get; set; }

    }
}
