/*
 * Declares a single asynchronous call that loads a ComponentAggregateResult by integer id.
 */
using System.Dynamic;
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Nodes;
using atlas.Attributes;
using atlas.Controllers;
using atlas.Extensions;
using atlas.Indexes;
using atlas.Indexes.Results;
using atlas.Models;
using atlas.Queries;
using atlas.ViewModels;
using Atlas.ViewModels;
using HotChocolate;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement.Mvc;
using Newtonsoft.Json;
using Syncfusion.XlsIO;
using Task = System.Threading.Tasks.Task;

namespace atlas.Controllers
{
    public interface IComponentService
    {
        /// <summary>
        /// Omitting the token passes default, which is never cancelled; MegaApi shares its name
        /// with the security-plan contracts but returns a different aggregate type.
        /// </summary>
        Task<ComponentAggregateResult> MegaApi(int intId, CancellationToken cancellationToken = default);
    }
}
