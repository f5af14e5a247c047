using System.Linq.Expressions;
using Atlas.ResponseModels;

namespace Atlas.Application.Models
{
    /// <summary>
    /// A compliance rollup (a value and its colour) with the compliance setting values that roll up to it.
    /// </summary>
    public class ComplianceRollupModel
    {
        public int Id { get; set; }
        public string Value { get; set; }
        public string Color { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public List<ComplianceSettingsListResponseModel> ComplianceSettingsList { get; set; } = new();

        public static Expression<Func<atlas.Models.ComplianceRollup, ComplianceRollupModel>> ComplianceRollupProjection =>
            x => new ComplianceRollupModel
            {
                Id = x.Id,
                Value = x.Value,
                Color = x.Color,
                CreatedById = x.CreatedById,
                DateCreated = x.DateCreated,
                DateLastUpdated = x.DateLastUpdated,
                ComplianceSettingsList = x.ComplianceSettingsList.OrderBy(l => l.Order).Select(l => new ComplianceSettingsListResponseModel
                {
                    DisplayStatusName = l.StatusName + " - " + l.ComplianceSettingsFieldGroups.ComplianceSettings.Title,
                    StatusName = l.StatusName,
                    ComplianceSettingId = l.ComplianceSettingsFieldGroups.ComplianceSettingsId,
                    Id = l.Id,
                    MachineValue = l.MachineValue,
                    Order = l.Order,
                    ColorName = l.ComplianceRollup.Color
                }).ToList()
            };
    }
}
