/*
 * Builds per-control extraction records for a security plan and prepares language-model audit
 * queries for control implementations. Map loads the plan's implementations ordered by control
 * title. For each one it runs four more repository reads to pair the control's parameter and
 * objective definitions with the values stored for that implementation, leaving a definition's
 * value null when nothing matches. ExtractIdentifiedRequirements fills two embedded prompt
 * templates with a requirement text and an implementation statement, sends them as a system and a
 * user message through ExecuteLlmQueryWithRetry, and returns the requirements that call yields.
 */
using IdentifiedRequirement = Atlas.ResponseModels.ControlImplementationAudit.IdentifiedRequirement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
    public sealed partial class ControlImplementationService :
        IControlImplementationService
    {
        /// <summary>
        /// Returns one record per implementation attached to the given plan, so a plan with no
        /// implementations gives an empty list rather than null. Records keep the title order of
        /// the first query because the loop appends them in sequence.
        /// </summary>
        public async Task<List<ControlImplementationExtractionData>> Map(int intSecurityPlan)
        {
            List<ControlImplementationExtractionData> dataList = new List<ControlImplementationExtractionData>();
            // Only rows whose parent is a security plan are read. Each entry starts with empty
            // lists that the loop below fills, and those same list instances become the Parameters
            // and Objectives of the finished record.
            var implementations = await _dataRepository.Read<controlImplementation>()
                .Where(x => x.ParentId == intSecurityPlan && x.ParentModule == "securityplans")
                .Include(x => x.Control)
                .OrderBy(x => x.Control.Title)
                .Select(x => new
                {
                    Implementation = x,
                    Parameters = new List<ParameterDetails>(),
                    Objectives = new List<ObjectiveInfo>(),
                    ControlOwner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName
                }).ToListAsync();
            foreach (var controlImplementation in implementations)
            {
                // Definitions are looked up by the control's id, while the stored values below are
                // looked up by the implementation's own id.
                var cps = await _dataRepository
                    .Read<ControlParameter>()
                    .Where(x =>
                        x.SecurityControlId == controlImplementation.Implementation.ControlID
                    ).ToListAsync();
                var parameters = await _dataRepository.Read<Parameters>()
                    .Where(x => x.ControlImplementationId == controlImplementation.Implementation.Id)
                    .ToListAsync();
                foreach (var cp in cps)
                {
                    // A definition is matched to its value by ParentParameterId. If several values
                    // point at the same definition, only the first is used; if none does,
                    // Parameter stays null.
                    var parameter = parameters.FirstOrDefault(x => x.ParentParameterId == cp.Id);
                    controlImplementation.Parameters.Add(new ParameterDetails
                    {
                        Id = cp.Id,
                        Text = cp.Text,
                        ParameterId = cp.ParameterId,
                        Default = cp.Default,
                        DataType = cp.DataType,
                        Constraints = cp.Constraints,
                        Guidance = cp.Guidance,
                        DisplayName = cp.DisplayName,
                        Parameter = parameter
                    });
                }

                // Objectives typed cci are left out, and the explicit null test keeps objectives
                // that have no type at all.
                var cos = await _dataRepository
                    .Read<ControlObjective>()
                    .Where(x => x.SecurityControlId == controlImplementation.Implementation.ControlID &&
                        (x.ObjectiveType == null || x.ObjectiveType != "cci"))
                    .ToListAsync();
                // Option is included so that each matched objective carries its selected option.
                var objectives = await _dataRepository.Read<ImplementationObjectives>()
                    .Where(x => x.ImplementationId == controlImplementation.Implementation.Id)
                    .Include(x => x.Option)
                    .ToListAsync();
                foreach (var co in cos)
                {
                    // Matching follows the same rule as parameters: the first value with this
                    // ObjectiveId wins, and null means none was recorded.
                    var objective = objectives.FirstOrDefault(x => x.ObjectiveId == co.Id);
                    controlImplementation.Objectives.Add(new ObjectiveInfo
                    {
                        Id = co.Id,
                        Name = co.Name,
                        Description = co.Description,
                        OtherId = co.OtherId,
                        Objectives = objective
                    });
                }
                // Description and Title read the Control loaded by the Include in the first query.
                dataList.Add(new ControlImplementationExtractionData
                {
                    Id = controlImplementation.Implementation.Id,
                    ControlId = controlImplementation.Implementation.ControlID,
                    Description = controlImplementation.Implementation.Control.Description,
                    Title = controlImplementation.Implementation.Control.Title,
                    Implementation = controlImplementation.Implementation,
                    Parameters = controlImplementation.Parameters,
                    Objectives = controlImplementation.Objectives,
                });
            }
            return dataList;
        }

        /// <summary>
        /// Failures while reading or filling the templates surface as an InvalidOperationException.
        /// Its message starts with "Problem constructing query: " and its inner exception is the
        /// original one.
        /// </summary>
        private async Task<List<IdentifiedRequirement>> ExtractIdentifiedRequirements(string resolvedDescription, string implementationStatement)
        {
            ControlImplementationService controlImplementationService = this;
            LanguageModelQueryRequest queryRequest;
            try
            {
                string messageNegotiatorSystem = controlImplementationService._regmlService.EmbeddedResourceFileFor("Atlas.Resources.RegML.Prompts.ControlImplementations-Audit-System-20241127.txt");
                string messageNegotiatorUser = controlImplementationService._regmlService.EmbeddedResourceFileFor("Atlas.Resources.RegML.Prompts.ControlImplementations-Audit-User-20241127.txt");
                // The two replacements run in order, so a requirement text that itself contains
                // {implementation_statement} is also changed by the second call. If a placeholder
                // is absent from the template, the template text is left as is.
                messageNegotiatorUser = messageNegotiatorUser.Replace("{requirements}", resolvedDescription).Replace("{implementation_statement}", implementationStatement);
                List<LanguageModelMessage> messages = new List<LanguageModelMessage>
                {
                    new LanguageModelMessage
                    {
                        // The system message comes before the user message, and the request keeps
                        // this order.
                        role = "system",
                        content = messageNegotiatorSystem
                    },
                    new LanguageModelMessage
                    {
                        role = "user",
                        content = messageNegotiatorUser
                    }
                };
                queryRequest = new LanguageModelQueryRequest
                {
                    messages = messages
                };
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Problem constructing query: " + ex.Message, ex);
            }

            // An InvalidOperationException from the retry helper is rethrown with its stack trace
            // intact. Exceptions of other types also propagate, since nothing else is caught here.
            try
            {
                List<IdentifiedRequirement> identifiedRequirements = await controlImplementationService.ExecuteLlmQueryWithRetry(queryRequest);
                return identifiedRequirements;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
        }
    }
}
