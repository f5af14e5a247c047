using System.Linq.Dynamic.Core;
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
    public sealed partial class ControlImplementationService
    {
        /// <summary>
        /// Saves the edited fields of each given control implementation (the fields Update takes),
        /// recalculates its derived values and logs the update. A record the user may see but not
        /// update throws UnauthorizedAccessException; one that isn't found is skipped.
        /// </summary>
        public async Task<controlImplementation[]> BatchUpdate(controlImplementation[] d)
        {
            var updated = new List<controlImplementation>();
            foreach (var record in d)
            {
                var recordFromDb = await _dataRepository.ReadRecordForUpdate<controlImplementation>(record.Id);
                if (recordFromDb == null)
                {
                    continue;
                }

                recordFromDb.DateLastUpdated = DateTime.UtcNow;
                recordFromDb.LastUpdatedById = _requestContext.UserId;

                recordFromDb.Policy = record.Policy;
                recordFromDb.Inheritable = record.Inheritable;
                recordFromDb.Implementation = record.Implementation;
                recordFromDb.CloudImplementation = record.CloudImplementation;
                recordFromDb.CustomerImplementation = record.CustomerImplementation;
                recordFromDb.Status = record.Status;
                recordFromDb.PlannedImplementationDate = record.PlannedImplementationDate;
                recordFromDb.StepsToImplement = record.StepsToImplement;
                recordFromDb.ControlSource = record.ControlSource;
                recordFromDb.ExclusionJustification = record.ExclusionJustification;
                recordFromDb.MaturityLevel = record.MaturityLevel;
                recordFromDb.ProcessLevel = record.ProcessLevel;
                recordFromDb.PracticeLevel = record.PracticeLevel;
                recordFromDb.DateLastAssessed = record.DateLastAssessed;
                recordFromDb.LastAssessmentResult = record.LastAssessmentResult;
                recordFromDb.ControlOwnerId = record.ControlOwnerId;
                recordFromDb.SystemRoleId = record.SystemRoleId;
                recordFromDb.Weight = record.Weight;
                recordFromDb.InheritedPolicyId = record.InheritedPolicyId;
                recordFromDb.CyberFunction = record.CyberFunction;
                recordFromDb.ImplementationType = record.ImplementationType;
                recordFromDb.ImplementationMethod = record.ImplementationMethod;
                recordFromDb.Responsibility = record.Responsibility;
                recordFromDb.AssessmentFrequency = record.AssessmentFrequency;
                recordFromDb.NextAssessmentDueDate = record.NextAssessmentDueDate;

                updated.Add(await UpdateControlBValues(recordFromDb));
            }

            await _dataRepository.AddOrUpdate<controlImplementation>(updated);
            await _historyService.BatchCreateAuditLog(updated, IHistoryService.HistoryEventType.Update);

            return updated.ToArray();
        }

        /// <summary>
        /// Gives each of the listed control implementations the new owner. An id the user can't
        /// find throws RequestedRecordNotFoundException before anything is saved.
        /// </summary>
        public async Task<int> BatchReassignControls(ControlReassignmentModel d)
        {
            if (string.IsNullOrWhiteSpace(d.NewOwnerId))
            {
                throw new ArgumentException("A new owner is required.");
            }

            var records = new List<controlImplementation>();
            foreach (var id in d.ImplementationIds.Distinct())
            {
                var record = await _dataRepository.ReadRecordForUpdate<controlImplementation>(id)
                    ?? throw new RequestedRecordNotFoundException($"Control implementation {id} was not found.");
                record.ControlOwnerId = d.NewOwnerId;
                record.DateLastUpdated = DateTime.UtcNow;
                record.LastUpdatedById = _requestContext.UserId;
                records.Add(record);
            }

            await _dataRepository.AddOrUpdate<controlImplementation>(records);
            await _historyService.BatchCreateAuditLog(records, IHistoryService.HistoryEventType.Update);

            return records.Count;
        }

        /// <summary>
        /// Control implementations whose custom field (of the security-controls module) has the
        /// given value, by control title.
        /// </summary>
        public async Task<List<atlas.ViewModels.ControlImplementationViewModel>> QueryByCustomField(string strFieldName, string strValue)
        {
            var moduleId = ModuleDefinition.GetModuleId("security-controls");
            var records = await _dataRepository.Read<controlImplementation>()
                .Join(_dataRepository.Read<customFieldsData>(), cis => cis.Id, cfd => cfd.parentId, (cis, cfd) => new { cis, cfd })
                .Where(h => h.cfd.fieldName == strFieldName && h.cfd.fieldValue == strValue && h.cfd.moduleId == moduleId)
                .OrderBy(h => h.cis.Control.Title)
                .Select(h => h.cis)
                .ToListAsync();

            return _mapper.Map<List<atlas.ViewModels.ControlImplementationViewModel>>(records);
        }

        public Task<List<dynamic>> GetDynamicByProcessAndParentAsync(int parentId) =>
            CountByAsync(_dataRepository.Read<controlImplementation>().Where(x => x.ParentId == parentId), nameof(controlImplementation.ProcessLevel));

        public Task<List<dynamic>> GetDynamicByPracticeAndParentAsync(int parentId) =>
            CountByAsync(_dataRepository.Read<controlImplementation>().Where(x => x.ParentId == parentId), nameof(controlImplementation.PracticeLevel));

        public Task<List<dynamic>> GetDynamicByStatusAndControlAsync(int controlId) =>
            CountByAsync(_dataRepository.Read<controlImplementation>().Where(x => x.ControlID == controlId), nameof(controlImplementation.Status));

        public Task<List<dynamic>> GetDynamicByPracticeAndControlAsync(int controlId) =>
            CountByAsync(_dataRepository.Read<controlImplementation>().Where(x => x.ControlID == controlId), nameof(controlImplementation.PracticeLevel));

        public Task<List<dynamic>> GetDynamicByProcessAndControlAsync(int controlId) =>
            CountByAsync(_dataRepository.Read<controlImplementation>().Where(x => x.ControlID == controlId), nameof(controlImplementation.ProcessLevel));

        /// <summary>
        /// The records' count per value of one field, as { Name, Count } rows ordered by name.
        /// </summary>
        private static async Task<List<dynamic>> CountByAsync(IQueryable<controlImplementation> query, string field) =>
            await query.GroupBy(field)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .ToDynamicListAsync();
    }
}
