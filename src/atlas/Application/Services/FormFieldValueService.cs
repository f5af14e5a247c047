/*
 * Validates, converts and saves custom field values attached to a record identified by an id and a
 * module name, then reads back each field's current value. ManageFormFieldValuesForRecord loads
 * the FormField definitions referenced by the input and checks each incoming text against its
 * field type with IsValid. It copies the text into a typed column with PopulateDataColumn, saves
 * new and edited values in a single AddOrUpdate call, and then rereads the tab through
 * GetFormFieldValues. The three read methods build the same query and differ only in how fields
 * are chosen. CalculateFormFieldValueId and CalculateFormFieldValue take the first entry of each
 * field's filtered, newest-first value collection.
 */
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;
/// <summary>
/// Saves custom field values for a record and reads them back per form tab, per RenlaRenId or per
/// set of RenlaRenIds, always as the newest stored value for each field.
/// </summary>
public class FormFieldValueService : IFormFieldValueService
{
    /// <summary>
    /// Used for both reading FormField definitions and writing FormFieldValue rows.
    /// </summary>
    private readonly IAtlasDataRepository _dataRepository;
    /// <summary>
    /// Captured once in the constructor, so every value this instance creates or edits is stamped
    /// with the same user and tenant.
    /// </summary>
    private readonly RequestContext _requestContext;
    
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="dataRepository"></param>
    /// <param name="requestContextAccessor"></param>
    /// <exception cref="ArgumentException"></exception>
    public FormFieldValueService(IAtlasDataRepository dataRepository, RequestContextAccessor requestContextAccessor)
    {
        // A missing user name stops construction, so no method can run without a request user.
        if (string.IsNullOrEmpty(requestContextAccessor.RequestContext.UserName))
            throw new ArgumentException("UserName in the request context cannot be null or empty", nameof(requestContextAccessor));
        _dataRepository = dataRepository;
        _requestContext = requestContextAccessor.RequestContext;
    }
    
    /// <summary>
    /// Manage Form Field Values for a record - create or update FormFieldValues
    /// </summary>
    /// <param name="formFieldValues"></param>
    /// <param name="recordId"></param>
    /// <param name="moduleName"></param>
    /// <param name="cancellationToken"></param>
    /// <returns>List<FormFieldValueResponseModel></returns>
    public async Task<List<FormFieldValueResponseModel>> ManageFormFieldValuesForRecord(List<FormFieldValueUpdateModel> formFieldValues, int recordId, string moduleName, CancellationToken cancellationToken)
    {   
        // An empty input returns an empty list without touching the repository. This also avoids
        // the tab lookup further down, which would throw when no fields were loaded.
        if (formFieldValues.Count == 0) return [];
        var newFormFieldValues = new List<FormFieldValue>();
        // Field definitions are fetched in one query for all inputs rather than one query per
        // value.
        var formFieldIds = formFieldValues.Select(ffv => ffv.FormFieldId);
        var formFields = await _dataRepository.Read<FormField>()
            .Where(formField => formFieldIds.Contains(formField.Id))
            .ToListAsync(cancellationToken);

        // Every check in this loop runs before anything is saved, so one bad entry throws and none
        // of the batch is written.
        foreach (var formFieldValue in formFieldValues)
        {
            var currentFormField = formFields.FirstOrDefault(formField => formField.Id == formFieldValue.FormFieldId);
            if (currentFormField == null)
            {
                throw new Exception("FormField not found for provided value");
            }

            // For example, "3.5" sent for a WholeNumber field fails int.TryParse and raises the
            // exception below.
            if (!IsValid(currentFormField, formFieldValue.Data))
            {
                throw new Exception($"Invalid data for field {currentFormField.DisplayName}");
            }

            // A null Id marks a new value. It gets creation and update stamps, the caller's
            // tenant, and the record and module as its parent.
            if (formFieldValue.Id == null)
            {
                var newData = new FormFieldValue
                {
                    DateLastUpdated = DateTime.UtcNow,
                    DateCreated = DateTime.UtcNow,
                    CreatedById = _requestContext.UserId,
                    LastUpdatedById = _requestContext.UserId,
                    TenantsId = _requestContext.TenantId,
                    IsPublic = false,
                    Data = formFieldValue.Data,
                    ParentModule = moduleName,
                    ParentId = recordId,
                    FormFieldId = formFieldValue.FormFieldId,
                };
                newData = PopulateDataColumn(currentFormField, newData);
                newFormFieldValues.Add(newData);
                continue;
            }

            // An existing value must be found by its Id, or the whole call fails.
            var currentData = await _dataRepository.ReadRecordForUpdate<FormFieldValue>(formFieldValue.Id.Value, cancellationToken: cancellationToken) ?? throw new Exception("FormFieldValue not found for provided value");
            // The stored value must belong to the same record, module and field. The module name
            // is compared ignoring case, so "Tasks" matches "tasks".
            if (currentData.ParentId != recordId || !string.Equals(currentData.ParentModule, moduleName, StringComparison.OrdinalIgnoreCase) || currentData.FormFieldId != formFieldValue.FormFieldId)
                throw new Exception("FormFieldValue does not belong to the provided record and field");
            currentData.Data = formFieldValue.Data;
            currentData.DateLastUpdated = DateTime.UtcNow;
            currentData.LastUpdatedById = _requestContext.UserId;
            // Re-derives the typed column from the new text so it agrees with Data.
            currentData = PopulateDataColumn(currentFormField, currentData);
            newFormFieldValues.Add(currentData);
        }

        // The response covers only the tab of the first loaded field, so values for fields on
        // other tabs are saved but not returned.
        var formData = formFields.FirstOrDefault()?.FormTabId ?? throw new Exception("FormTabId not found to return correct values");
        await _dataRepository.AddOrUpdate<FormFieldValue>(newFormFieldValues, cancellationToken);
        // Rereading after the save returns the newest stored value per field, not an echo of the
        // input.
        return await GetFormFieldValues(recordId, moduleName, formData);
    }
    
    /// <summary>
    /// Gets form field values for a form 
    /// </summary>
    /// <param name="recordId"></param>
    /// <param name="moduleName"></param>
    /// <param name="formId"></param>
    /// <returns>List<FormFieldValueResponseModel>()</returns>
    public async Task<List<FormFieldValueResponseModel>> GetFormFieldValues(int recordId, string moduleName, int formId)
    {
        // The Include keeps only this record's values and orders them by DateLastUpdated, newest
        // first, so the helpers below treat the first entry as the current value. Only active
        // custom fields on the given tab are selected.
        var data = await _dataRepository.Read<FormField>()
            .Include(formField => formField.FormFieldValues.Where(formFieldValue => formFieldValue.ParentId == recordId && formFieldValue.ParentModule == moduleName)
                                                           .OrderByDescending(formFieldValue => formFieldValue.DateLastUpdated))
            .Where(formField => formField.FormTabId == formId && formField.IsCustom && formField.IsActive)
            .Select(formField => new FormFieldValueResponseModel
            {
                Id = CalculateFormFieldValueId(formField),
                FormFieldId = formField.Id,
                RenlaRenId = formField.RenlaRenId,
                Data = CalculateFormFieldValue(formField, recordId, moduleName),
            })
            .AsSplitQuery()
            .ToListAsync();
        return data;
    }

    /// <summary>
    /// Gets form field values given a set of renlarenId's
    /// </summary>
    /// <param name="recordId"></param>
    /// <param name="moduleName"></param>
    /// <param name="renlarenIds"></param>
    /// <returns>List<FormFieldValueResponseModel>()</returns>
    public async Task<List<FormFieldValueResponseModel>> GetFormFieldValuesByRenlaRenIds(int recordId, string moduleName, List<string> renlarenIds) {
        // Unlike the tab read, this selects active fields by RenlaRenId whether or not they are
        // custom. An empty list matches no fields.
        var data = await _dataRepository.Read<FormField>()
            .Include(formField => formField.FormFieldValues.Where(formFieldValue => formFieldValue.ParentId == recordId && formFieldValue.ParentModule == moduleName)
                                                           .OrderByDescending(formFieldValue => formFieldValue.DateLastUpdated))
            .Where(formField => renlarenIds.Contains(formField.RenlaRenId) && formField.IsActive)
            .Select(formField => new FormFieldValueResponseModel
            {
                Id = CalculateFormFieldValueId(formField),
                RenlaRenId = formField.RenlaRenId,
                FormFieldId = formField.Id,
                Data = CalculateFormFieldValue(formField, recordId, moduleName),
            })
            .ToListAsync();
        return data;
    }

    /// <summary>
    /// Gets form field value given a renlarenId
    /// </summary>
    /// <param name="recordId"></param>
    /// <param name="moduleName"></param>
    /// <param name="renlarenId"></param>
    /// <returns>List<FormFieldValueResponseModel>()</returns>
    public async Task<List<FormFieldValueResponseModel>> GetFormFieldValuesByName(int recordId, string moduleName, string renlarenId)
    {
        // Matches a single RenlaRenId, but still returns a list because more than one active field
        // can share that id.
        var data = await _dataRepository.Read<FormField>()
            .Include(formField => formField.FormFieldValues.Where(formFieldValue => formFieldValue.ParentId == recordId && formFieldValue.ParentModule == moduleName)
                                       .OrderByDescending(formFieldValue => formFieldValue.DateLastUpdated))
            .Where(formField => formField.RenlaRenId == renlarenId && formField.IsActive)
            .Select(formField => new FormFieldValueResponseModel
            {
                Id = CalculateFormFieldValueId(formField),
                RenlaRenId = formField.RenlaRenId,
                FormFieldId = formField.Id,
                Data = CalculateFormFieldValue(formField, recordId, moduleName),
            })
            .ToListAsync();
        return data;
    }
    
    /// <summary>
    /// Calculate form field value id
    /// </summary>
    /// <param name="formField"></param>
    /// <returns></returns>
    private static int? CalculateFormFieldValueId(FormField formField)
    {
        // Null when the record has no value for this field.
        var result = formField.FormFieldValues.FirstOrDefault();
        return result?.Id;
    }
    
    /// <summary>
    /// Calculate form field value
    /// </summary>
    /// <param name="formField"></param>
    /// <param name="recordId"></param>
    /// <param name="moduleName"></param>
    /// <returns></returns>
    private static string CalculateFormFieldValue(FormField formField, int recordId, string moduleName)
    {
        // A field with no stored value reads as an empty string, never null.
        if (formField.FormFieldValues.Count == 0) return "";
        var result = formField.FormFieldValues.FirstOrDefault()?.Data ?? "";
        if (result != "")
        {
            // Date fields are returned in the sortable "s" pattern (yyyy-MM-ddTHH:mm:ss)
            // regardless of how the text was entered. Other field types are returned as stored.
            if (formField.FieldType == "FieldTypes.DateTime" || formField.FieldType == "FieldTypes.DateTimeHour")
            {
                // Parses with the current culture, the same as the TryParse check in IsValid that
                // accepted the stored text.
                var formatProvider = System.Globalization.CultureInfo.CurrentCulture;
                var dateTimeResult = DateTime.Parse(result, formatProvider);
                return dateTimeResult.ToString("s");
            }
        }
        return result;
    }
    
    /// <summary>
    /// Populates correct data column
    /// </summary>
    /// <param name="formField"></param>
    /// <param name="formFieldValue"></param>
    /// <returns></returns>
    private static FormFieldValue PopulateDataColumn(FormField formField, FormFieldValue formFieldValue) {
        // Empty text leaves every typed column unchanged. Field types without a case below keep
        // only the text in Data.
        if (!string.IsNullOrEmpty(formFieldValue.Data))
        {
            switch (formField.FieldType) {
                case "FieldTypes.Number":
                case "FieldTypes.WholeNumber":
                case "FieldTypes.Range":
                    // Uses Convert on text that IsValid already accepted, so "42" becomes
                    // NumericData 42.
                    formFieldValue.NumericData = Convert.ToInt32(formFieldValue.Data);
                    break;
                case "FieldTypes.Dollar":
                    // For example, "12.50" becomes DecimalData 12.50.
                    formFieldValue.DecimalData = Convert.ToDecimal(formFieldValue.Data);
                    break;
                case "FieldTypes.CheckBox":
                    formFieldValue.BooleanData = Convert.ToBoolean(formFieldValue.Data);
                    break;
                case "FieldTypes.DateTime":
                case "FieldTypes.DateTimeHour":
                    // DateTime and DateTimeHour share the same DateData column.
                    formFieldValue.DateData = Convert.ToDateTime(formFieldValue.Data);
                    break;
            }
        }
        return formFieldValue;
    } 
    
    /// <summary>
    /// Returns whether the given data is valid for the associated FormFieldType
    /// </summary>
    /// <param name="formField"></param>
    /// <param name="data"></param>
    /// <returns></returns>
    private static bool IsValid(FormField formField, string data) {
        // Null or empty data counts as valid for every field type, which allows a value to be
        // cleared.
        if (string.IsNullOrEmpty(data)) return true;
        switch (formField.FieldType) {
            case "FieldTypes.Number":
            case "FieldTypes.WholeNumber":
            case "FieldTypes.Range":
                // Number and Range accept whole numbers only, because they share the int check
                // with WholeNumber.
                return int.TryParse(data, out _);
            case "FieldTypes.Dollar":
                return decimal.TryParse(data, out _);
            case "FieldTypes.CheckBox":
                return bool.TryParse(data, out _);
            case "FieldTypes.DateTime":
            case "FieldTypes.DateTimeHour":
                return DateTime.TryParse(data, out _);
        }
        // Any field type not listed, such as free text, accepts any content.
        return true;
    }
    
}
