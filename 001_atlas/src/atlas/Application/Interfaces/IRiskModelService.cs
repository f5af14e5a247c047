using Atlas.Application.Models;
using Atlas.ResponseModels;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using OneOf;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.Design;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using Constants = Atlas.Utilities.Constants.Constants;
using Atlas.RepositoryContracts;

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
