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

public interface ISecurityProfileService
{
    Task<List<profileMapping>?> GetMappedControlsForProfileAsync(int profileID, CancellationToken cancellationToken);
    Task<profiles>? GetProfilesAsync(int profileID, CancellationToken cancellationToken);
    Task<security_controls>? GetSecurityControlAsync(int id, CancellationToken cancellationToken);
}
