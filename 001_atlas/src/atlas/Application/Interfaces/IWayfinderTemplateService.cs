using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Application.Interfaces;

public interface IWayfinderTemplateService
{
    Task<WayfinderTemplateResponseModel> CreateWayfinderTemplate(WayfinderTemplateCreateModel template);
    Task<WayfinderTemplateResponseModel> UpdateWayfinderTemplate(WayfinderTemplateUpdateModel templateToUpdate);
    Task<bool> Delete(int id, CancellationToken cancellationToken = default);
    Task<WayfinderTemplateResponseModel> GetWayfinderTemplateById(int wayfinderTemplateId);
    IQueryable<WayfinderTemplate> GetWayfinderTemplatesBySearch(SearchModel searchOpt);
    IQueryable<WayfinderTemplate> GetWayfinderTemplatesForUser();
}
