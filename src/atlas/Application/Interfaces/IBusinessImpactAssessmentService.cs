/*
 * Declares create, read, update and delete for business impact assessments tied to a risk. Lists
 * can be filtered by risk alone or by risk and a type string, and every method requires a
 * cancellation token.
 */
using Atlas.Application.Models;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces;

public interface IBusinessImpactAssessmentService
{
    Task<List<BusinessImpactAssessmentResponseModel>> GetAllByRisk(int intRiskId, CancellationToken cancellationToken);
    Task<List<BusinessImpactAssessmentResponseModel>> GetAllByRiskAndType(int intRiskId, string riskType, CancellationToken cancellationToken);
    Task<BusinessImpactAssessmentResponseModel> Create(BusinessImpactAssessmentModel d, CancellationToken cancellationToken);
    Task<BusinessImpactAssessmentResponseModel> Update(int ID, BusinessImpactAssessmentModel d, CancellationToken cancellationToken);
    /// <summary>
    /// Returns an int rather than a bool.
    /// </summary>
    Task<int> Delete(int ID, CancellationToken cancellationToken);
    Task<BusinessImpactAssessmentResponseModel> Find(int intID, CancellationToken cancellationToken);
}
