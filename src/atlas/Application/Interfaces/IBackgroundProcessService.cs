/*
 * Tracks background work by a string request id through start, run, complete, fail and
 * notification calls, each returning a bool for the state changes. Records can be read by numeric
 * id or request id, and listed as running or completed within optional dates.
 */
using atlas.Models;
using Atlas.Application.Services;

namespace Atlas.Application.Interfaces;

public interface IBackgroundProcessService
{
    Task<BackgroundProcess> StartProcessAsync(BackgroundRequest backgroundRequest);
    Task<bool> RunProcessAsync(string requestId);
    Task<bool> CompleteProcessAsync(string requestId);
    Task<bool> FailProcessAsync(string requestId, string errorMessage);
    Task<bool> SetNotifyProcessAsync(string requestId, bool notified);
    Task<List<BackgroundProcess>> GetCompletedProcessesAsync(DateTime? startDate = null, DateTime? endDate = null);
    Task<BackgroundProcess> GetProcessByIdAsync(int id);
    Task<BackgroundProcess> GetProcessByRequestIdAsync(string requestId);
    Task<List<BackgroundProcess>> GetRunningProcessesAsync();
}
