using atlas.ViewModels;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace Atlas.Application.Interfaces;

public interface IScanHistoryService
{
    Task<IEnumerable<ScanHistoryViewModel>> GetAllByParentRecursive(int parentId, string parentModule, DateTime? filterDate);
    Task BatchCreate(string username, ScanHistoryCreateModel[] newScanHistories);
}
