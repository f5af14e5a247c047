/*
 * Declares create, read, update and delete for portsProtocols records, plus listing by parent and
 * by security plan id. Create and Update mark their model parameters with the MVC FromBody
 * attribute.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;

using OneOf;

namespace Atlas.Application.Interfaces
{
    public interface IPortsProtocolsService
    {
        /// <summary>
        /// parentIds is a OneOf of one id or a list, so records under several parents of one module
        /// come back in one call.
        /// </summary>
        Task<List<atlas.Models.portsProtocols>> GetAllByParent(OneOf<int, List<int>> parentIds, string moduleName, CancellationToken cancellationToken = default);
        Task<atlas.Models.portsProtocols> Create([FromBody] Atlas.Application.Models.PortsProtocolsCreateModel createModel, CancellationToken cancellationToken = default);
        Task<atlas.Models.portsProtocols> Update(int id, [FromBody] Atlas.Application.Models.PortsProtocolsUpdateModel updateModel, CancellationToken cancellationToken = default);
        Task<int> Delete(int id, CancellationToken cancellationToken = default);
        Task<atlas.Models.portsProtocols?> Find(int id, CancellationToken cancellationToken = default);
        Task<IEnumerable<atlas.Models.portsProtocols>> GetAllBySsp(int securityPlanId, CancellationToken cancellationToken = default);
    }
}
