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

public interface IRiskMatrixService
{
    Task<IEnumerable<object>> GetAll(CancellationToken cancellationToken);
    Task<IEnumerable<object>> GetByModel(int intID, CancellationToken cancellationToken);
    Task<RiskMatrixResponseModel> Create(RiskMatrixModel d, CancellationToken cancellationToken);
    Task<RiskMatrixModel[]> BatchCreate(RiskMatrixModel[] cTypes, CancellationToken cancellationToken);
    Task<RiskMatrixResponseModel> Update(int ID, RiskMatrixModel d, CancellationToken cancellationToken);
    string Validate(RiskMatrixModel r);
    Task<int> Delete(int ID, CancellationToken cancellationToken);
    Task<RiskMatrixResponseModel> Find(int intID, CancellationToken cancellationToken);
    Task<bool> ClearByModel(int intID, CancellationToken cancellationToken);
}
