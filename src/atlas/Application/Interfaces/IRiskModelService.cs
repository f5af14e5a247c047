using atlas.Models;
using Atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Linq;
using System.Security.Claims;
using OneOf;

namespace Atlas.Application.Interfaces;

public interface IRiskModelService
{
    Task<IEnumerable<object>> GetAll(CancellationToken cancellationToken);
    Task<IEnumerable<object>> GetAllByType(string strType, CancellationToken cancellationToken);
    Task<RiskModelResponseModel> Create(RiskModelModel d, CancellationToken cancellationToken);
    Task<RiskModelResponseModel> Update(int ID, RiskModelModel d, CancellationToken cancellationToken);
    Task<string> Validate(RiskModelModel r);
    Task<int> Delete(int ID, CancellationToken cancellationToken);
    Task<RiskModelResponseModel> Find(int intID, CancellationToken cancellationToken);
    Task<bool> ClearMatrix(int intID, CancellationToken cancellationToken);
}
