using System.Linq.Expressions;

namespace Atlas.Application.Models
{
    /// <summary>
    /// A compliance setting with its field groups and their values, as the compliance settings
    /// service returns it.
    /// </summary>
    public class ComplianceSettingsModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public bool HasParts { get; set; }
        public string ProfileIds { get; set; }
        public int? WayfinderTemplateId { get; set; }
        public string WayfinderTemplateDisplayTitle { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public List<ComplianceSettingsFieldGroupsModel> ComplianceSettingsFieldGroups { get; set; } = new();

        public static Expression<Func<atlas.Models.ComplianceSettings, ComplianceSettingsModel>> ComplianceSettingsProjection =>
            x => new ComplianceSettingsModel
            {
                Id = x.Id,
                Title = x.Title,
                HasParts = x.HasParts,
                ProfileIds = x.ProfileIds,
                WayfinderTemplateId = x.WayfinderTemplateId,
                WayfinderTemplateDisplayTitle = x.WayfinderTemplate.DisplayTitle,
                CreatedById = x.CreatedById,
                DateCreated = x.DateCreated,
                DateLastUpdated = x.DateLastUpdated,
                ComplianceSettingsFieldGroups = x.ComplianceSettingsFieldGroups.Select(g => new ComplianceSettingsFieldGroupsModel
                {
                    Id = g.Id,
                    ComplianceSettingsId = g.ComplianceSettingsId,
                    FormFieldId = g.FormFieldId,
                    ControlImplFieldType = g.ControlImplFieldType,
                    FieldValue = g.FieldValue,
                    ComplianceSettingsLists = g.ComplianceSettingsLists.OrderBy(l => l.Order).Select(l => new ComplianceSettingsListModel
                    {
                        Id = l.Id,
                        ComplianceSettingsFieldGroupsId = l.ComplianceSettingsFieldGroupsId,
                        ComplianceSettingId = l.ComplianceSettingsFieldGroups.ComplianceSettingsId,
                        StatusName = l.StatusName,
                        DisplayStatusName = l.StatusName + " - " + l.ComplianceSettingsFieldGroups.ComplianceSettings.Title,
                        MachineValue = l.MachineValue,
                        Order = l.Order,
                        IsDefault = l.IsDefault,
                        IsInheritedDefault = l.IsInheritedDefault,
                        IsEditable = l.IsEditable,
                        ScannerIntegrationPassValue = l.ScannerIntegrationPassValue,
                        ScannerIntegrationFailValue = l.ScannerIntegrationFailValue,
                        ComplianceRollupId = l.ComplianceRollupId,
                        ColorName = l.ComplianceRollup.Color
                    }).ToList()
                }).ToList()
            };
    }
}
