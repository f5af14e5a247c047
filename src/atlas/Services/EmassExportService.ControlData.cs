/*
 * Copies selected custom field values for one control record into a single row of an export
 * worksheet. It first finds the module whose informal name is "controls", then loads every custom
 * field stored for the given parent under that module, and writes the recognised ones to fixed
 * columns of the given row.
 */
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Syncfusion.XlsIO;
using IWorksheet = Syncfusion.XlsIO.IWorksheet;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace atlas.Services
{
    public partial class EmassExportService : IEmassExportService
    {
        /// <summary>
        /// Fill controls data to Workbook
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="worksheet"></param>
        /// <param name="rowNumber"></param>
        public async Task FillControlData(int parentId, IWorksheet worksheet, int rowNumber)
        {
            var module = await _dataRepository.Read<Module>().FirstOrDefaultAsync(x => x.RenlaRenInformalName == "controls");
            // With no such module nothing is written and the row stays as it was.
            if (module != null)
            {
                var customFields = await _dataRepository.Read<atlas.Models.customFieldsData>()
                .Where(x => x.parentId == parentId && x.moduleId == module.Id)
                .Select(cfd => new { cfd.fieldName, cfd.fieldValue })
                .ToListAsync();

                foreach (var customField in customFields)
                {
                    // Names match after trimming but with exact case, and a null value leaves the
                    // cell untouched; if two fields share a name, the later one in the list
                    // overwrites the earlier. Example: fieldName " Method " with value "Test" and
                    // rowNumber 7 writes "Test" to cell S7.
                    if (customField.fieldName.Trim() == "Common Control Provider" && customField.fieldValue != null)
                    {
                        worksheet["F" + rowNumber.ToString()].Text = customField.fieldValue;
                    }
                    if (customField.fieldName.Trim() == "Application Layer" && customField.fieldValue != null)
                    {
                        worksheet["M" + rowNumber.ToString()].Text = customField.fieldValue;
                    }
                    if (customField.fieldName.Trim() == "Database Layer" && customField.fieldValue != null)
                    {
                        worksheet["N" + rowNumber.ToString()].Text = customField.fieldValue;
                    }
                    if (customField.fieldName.Trim() == "Operating System Layer" && customField.fieldValue != null)
                    {
                        worksheet["O" + rowNumber.ToString()].Text = customField.fieldValue;
                    }
                    if (customField.fieldName.Trim() == "Method" && customField.fieldValue != null)
                    {
                        worksheet["S" + rowNumber.ToString()].Text = customField.fieldValue;
                    }
                }
            }
        }
    }
}
