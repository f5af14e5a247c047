/*
 * Reads tenant- and module-scoped custom field definitions and their stored values through
 * untracked EF Core queries. GetCustomFieldsData reduces a parent record's value rows to one row
 * per enabled field, preferring the newest non-empty value.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using atlas.Helpers;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

namespace atlas.Services
{
    public class CustomFieldsService : ICustomFieldsService
    {
        private readonly ATLASDbContext _atlasDbContext;

        public CustomFieldsService(ATLASDbContext atlasDbContext)
        {
            _atlasDbContext = atlasDbContext;
        }

        public async Task<List<customFieldsData>> GetCustomFieldsData(int moduleId, int tenantId, int parentId, CancellationToken cancellationToken)
        {
            // Yields one fieldId/fieldName pair per value row, disabled fields included, so a
            // field with several rows appears several times.
            var fieldSet = await _atlasDbContext.CustomFieldsData.AsNoTracking()
            .Include(x => x.field)
            .Where(x => x.moduleId == moduleId && x.TenantsId == tenantId)
            .Where(x => x.parentId == parentId)
            .Select(x => new {fieldId = x.fieldId, fieldName = x.fieldName})
            .ToListAsync(cancellationToken);

            // Candidate rows exclude fields whose definition is disabled, so such fields find
            // nothing below.
            var resultSet = await _atlasDbContext.CustomFieldsData.AsNoTracking()
            .Include(x => x.field)
            .Where(x => x.moduleId == moduleId && x.TenantsId == tenantId)
            .Where(x => x.parentId == parentId)
            .Where(x => x.field.disabled == false)
            .ToListAsync(cancellationToken);

            List<customFieldsData> returnSet = new List<customFieldsData>();
            
                fieldSet.ForEach(z => {
                    // Newest non-empty value wins: given rows Id 10 "a" and Id 12 "" for one
                    // field, Id 12 is skipped and Id 10 chosen.
                    var returnCandidate = resultSet.Where(x => x.fieldId == z.fieldId).OrderByDescending(x => x.Id).Where(x => !String.IsNullOrEmpty(x.fieldValue)).FirstOrDefault();

                    if(returnCandidate == null)
                    {
                        // If all rows are empty the highest Id is kept anyway; for a disabled
                        // field MaxBy yields null.
                        var secondaryCandidate = resultSet.Where(x => x.fieldId == z.fieldId).MaxBy(x => x.Id);
                        returnSet.Add(secondaryCandidate);
                    }
                    else
                    {
                        returnSet.Add(returnCandidate);
                    }
                });

            // Repeated fieldIds add the same resultSet instance each time; Distinct collapses
            // those, and nulls from disabled fields are dropped.
            return returnSet.Distinct().Where(x => x != null).ToList();
        }

        public async Task<customFields> GetCustomField(int customFieldId, CancellationToken cancellationToken)
        {
            var customField = await _atlasDbContext.CustomFields.AsNoTracking().Where(x => x.Id == customFieldId).FirstOrDefaultAsync(cancellationToken);

            return customField;
        }

        public async Task<List<customFields>> GetCustomFieldsByModule(int moduleId, int tenantId, CancellationToken cancellationToken)
        {
            // Returns definitions in ascending order of their order column.
            var fields = await _atlasDbContext.CustomFields.AsNoTracking().Where(x => x.moduleId == moduleId && x.TenantsId == tenantId).OrderBy(x => x.order).ToListAsync(cancellationToken);

            return fields;
        }
    }
}
