/*
 * Contract for turning a SearchModel filter over assessment plans into a ListView of objects.
 */
using Atlas.ResponseModels;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;

namespace Atlas.Application.Interfaces;

public interface IAssessmentPlanService
{
    Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);
}
