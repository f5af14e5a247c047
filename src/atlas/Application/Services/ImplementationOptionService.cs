using atlas.ViewModels;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Services;

public class ImplementationOptionService : IImplementationOptionService
{
	private readonly IAtlasDataRepository		_dataRepository;
	private readonly ILogger<ImplementationOptionService>	_logger;
	private readonly RequestContext			_requestContext;

	public ImplementationOptionService(IAtlasDataRepository dataRepository, ILogger<ImplementationOptionService> logger,
		RequestContextAccessor requestContextAccessor)
	{
		_dataRepository = dataRepository;
		_logger = logger;
		_requestContext = requestContextAccessor.RequestContext;
	}

	/// <summary>
	/// Builds a record stub from a ImplementationOptionCreateModel.  Used by Create and BatchCreate
	/// </summary>
	/// <param name="newRecord"></param>
	/// <returns></returns>
	/// <exception cref="Exception"></exception>
	protected ImplementationOption? CreateFromModel(ImplementationOptionCreateModel newRecord)
	{
		if (newRecord == null)
		{
			throw new Exception("Must have valid ImplementationOptionCreateModel");
		}

		#region validation

		// The duplicate lookup runs only when the fields are valid, so a bad request gets field
		// errors without a database round trip.
		var validationError = Validate(newRecord);
		// validate the model
		if (string.IsNullOrEmpty(validationError))
		{
			// validate that the record does not already exist (name and description are duplicated within
			//  the given security control identifier)
			if (_dataRepository.Read<ImplementationOption>().Any(x =>
				    (x.Name == newRecord.Name || x.Description == newRecord.Description) &&
				    x.SecurityControlId == newRecord.SecurityControlId))
			{
				validationError += "Duplicate record found.  Options must be unique within a given security control.\n";
			}
		}

		if (!string.IsNullOrEmpty(validationError))
		{
			// there was something wrong with the incoming data
			throw new ValidationException(validationError);
		}

		#endregion

		var newImplementationOption = new ImplementationOption
		{
			Name = newRecord.Name,
			UUID = (string.IsNullOrEmpty(newRecord.UUID)) ? Guid.NewGuid().ToString() : newRecord.UUID,
			Description = newRecord.Description,
			Acceptability = newRecord.Acceptability,
			OtherId = newRecord.OtherId,
			SecurityControlId = newRecord.SecurityControlId,
			ObjectiveId = newRecord.ObjectiveId,
			Restricted = newRecord.Restricted,
			RestrictedSecurityPlanId = newRecord.RestrictedSecurityPlanId,

			TenantsId = _requestContext.TenantId,
			DateCreated = DateTime.UtcNow,
			DateLastUpdated = DateTime.UtcNow,
			CreatedById = _requestContext.UserId,
			LastUpdatedById = _requestContext.UserId
		};

		return newImplementationOption;
	}

	/// <summary>
	/// Creates a new Option record in the database.
	/// </summary>
	/// <param name="newRecord"></param>
	/// <returns>The fully populated ImplementationOption object</returns>
	/// <exception cref="Exception"></exception>
	public async Task<ImplementationOption?> Create(ImplementationOptionCreateModel newRecord)
	{
		var newImplementationOption = CreateFromModel(newRecord);
		if (newImplementationOption is not null)
		{
			await _dataRepository.AddOrUpdate(newImplementationOption);
		}
		return newImplementationOption;
	}

	/// <summary>
	/// Creates a batch of Implementation Option records in the database.
	/// </summary>
	/// <param name="newRecords">A collection of ImplementationOptionCreateModels</param>
	/// <returns></returns>
	/// <exception cref="Exception"></exception>
	public async Task<List<ImplementationOption>> BatchCreate(ImplementationOptionCreateModel[] newRecords)
	{
		List<ImplementationOption> validatedRecords = [];

		// Each record is checked before anything is written, so one invalid or duplicate record
		// throws and none of the batch is saved. Records are checked against the database only, so
		// duplicates within the same batch are not caught here.
		foreach (var record in newRecords)
		{
			var impOption = CreateFromModel(record);
			if (impOption is not null)
			{
				validatedRecords.Add(impOption);
			}
		}

		// this should write all the options at once.
		await _dataRepository.AddOrUpdate<ImplementationOption>(validatedRecords);
		return validatedRecords;
	}

	/// <summary>
	/// Updates a Implementation Option record.
	/// </summary>
	/// <param name="updateModel"></param>
	/// <returns></returns>
	/// <exception cref="ArgumentNullException"></exception>
	/// <exception cref="InvalidOperationException"></exception>
	public async Task<ImplementationOption> Update(ImplementationOptionUpdateModel updateModel)
	{
		ArgumentNullException.ThrowIfNull(updateModel);

		var recordFromDb = await _dataRepository.ReadRecordForUpdate<ImplementationOption>(updateModel.Id);
		if (recordFromDb == null)
		{
			_logger.LogWarning("ImplementationOption.Update: Record #{UpdateModelId} not found", updateModel.Id);
			throw new InvalidOperationException($"ImplementationOption #{updateModel.Id} not found");
		}

		// validate the incoming record
		var validationResult = Validate(updateModel);
		if (!string.IsNullOrEmpty(validationResult))
		{
			// there was something wrong with the incoming data
			throw new ValidationException(validationResult);
		}

		// we only need to update if the acceptability field has changed.
		var needsObjectiveUpdate = updateModel.Acceptability != recordFromDb.Acceptability;

		recordFromDb.LastUpdatedById = _requestContext.UserId;
		recordFromDb.DateLastUpdated = DateTime.UtcNow;

		recordFromDb.Name = updateModel.Name;
		recordFromDb.Description = updateModel.Description;
		recordFromDb.Acceptability = updateModel.Acceptability;
		recordFromDb.OtherId = updateModel.OtherId;

		// these should never actually be updated here...
		recordFromDb.SecurityControlId = updateModel.SecurityControlId;
		recordFromDb.ObjectiveId = updateModel.ObjectiveId;

		recordFromDb.Restricted = updateModel.Restricted;
		recordFromDb.RestrictedSecurityPlanId = updateModel.RestrictedSecurityPlanId;

		// A non-positive ObjectiveId is stored as null, matching what Validate does for new
		// records.
		if (recordFromDb.ObjectiveId <= 0)
		{
			recordFromDb.ObjectiveId = null;
		}

		// The option is saved before the objective statuses, so if the second write fails the
		// option keeps its new acceptability while its objectives still hold the old one.
		await _dataRepository.AddOrUpdate(recordFromDb);

		if (!needsObjectiveUpdate)
		{
			// all done...
			return recordFromDb;
		}

		// A null or non-positive ObjectiveId leaves no objective to update, so the option is saved
		// but its objective statuses keep their old value.
		var objectiveId = recordFromDb.ObjectiveId ?? -1;
		if (objectiveId <= 0)
		{
			return recordFromDb;
		}

		// Only objective rows linking this option to its current objective are touched; rows that
		// tie the option to any other objective keep their status.
		var objectives = await _dataRepository.Read<ImplementationObjectives>()
			.Where(x => x.OptionId == recordFromDb.Id && x.ObjectiveId == objectiveId).ToListAsync();

		foreach (var one in objectives)
		{
			// The objective status takes the option's acceptability string as it stands, so both
			// fields share one set of values.
			one.Status = recordFromDb.Acceptability;
		}

		await _dataRepository.AddOrUpdate<ImplementationObjectives>(objectives);

		_logger.LogWarning("{ObjectiveCount} objective statuses changed for this option", objectives.Count);

		return recordFromDb;
	}

	/// <summary>
	/// Deletes the Implementation Option if there are no references made to it.
	/// </summary>
	/// <param name="recordId">The unique identifier for the Implementation Option.</param>
	/// <returns></returns>
	public async Task<bool> Delete(int recordId)
	{
		try
		{
			// Any failure, including a delete refused by references to this option, is logged and
			// reported as false rather than thrown.
			var recordFromDb = await _dataRepository.ReadRecordForUpdate<ImplementationOption>(recordId);
			if (recordFromDb == null)
			{
				return false;
			}

			var deleted = await _dataRepository.Delete(recordFromDb);
			return deleted;
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Error in ImplementationOptionService.Delete");
			return false;
		}
	}

	/// <summary>
	/// Returns an implementationoption by a given id.
	/// </summary>
	/// <param name="recordId">The unique identifier for the Implementation Option.</param>
	/// <returns></returns>
	public async Task<ImplementationOption?> GetById(int recordId)
	{
		return await _dataRepository.Read<ImplementationOption>().Where(x => x.Id == recordId).Include(x => x.CreatedBy)
			.Include(x => x.LastUpdatedBy)
			.FirstOrDefaultAsync();
	}

	/// <summary>
	/// Returns the implementation data grouped by controlId.
	/// </summary>
	/// <param name="controlId">The control primary key that we select options for</param>
	/// <param name="securityPlanId">This is actually a mislabel.  This is the SecurityPlanSettings.Id field, not the
	/// SecurityPlan.Id field!</param>
	/// <returns>A collection of objects defining ControlId, Count, json, and yaml strings</returns>
	public async Task<List<ImplementationOptionsByControlId>> GetByControlId(int controlId, int? securityPlanId)
	{
		string sqlRaw;

		// A null plan id lists only unrestricted options; a given id lists only options restricted
		// to that plan, so public options never appear alongside them.
		if (securityPlanId is null)
		{
			// Both columns hold the same base64 text of the comma-joined JSON rows, and neither is
			// YAML. With no matching rows the GROUP BY yields an empty list, not a row with Count
			// 0.
			sqlRaw = $@"SELECT securitycontrolid as ""ControlId"", count(*) as ""Count"", encode(convert_to(STRING_AGG(to_jsonb(o.*)::TEXT, ','),'UTF8'),'base64') as ""AsJson"",
		    encode(convert_to(STRING_AGG(to_jsonb(o.*)::TEXT, ','),'UTF8'),'base64') as ""AsYaml""
		    from atlas.implementationoption o where securitycontrolid = {controlId} and restricted = false
		    group by securitycontrolid;";
		}
		else
		{
			sqlRaw = $@"SELECT securitycontrolid as ""ControlId"", count(*) as ""Count"", encode(convert_to(STRING_AGG(to_jsonb(o.*)::TEXT, ','),'UTF8'),'base64') as ""AsJson"",
		    encode(convert_to(STRING_AGG(to_jsonb(o.*)::TEXT, ','),'UTF8'),'base64') as ""AsYaml""
		    from atlas.implementationoption o where securitycontrolid = {controlId} and (restricted = true and Restrictedsecurityplanid = {securityPlanId})
		    group by securitycontrolid;";
		}

		var resultTask = _dataRepository.RawSQLQueryAsync<ImplementationOptionsByControlId>(sqlRaw);
		var result = await resultTask;

		return result;
	}

	/// <summary>
	/// Validate that the ImplementationOptionBaseModel is correct for saving or updating.
	/// </summary>
	/// <param name="opt">The ImplementationOptionBaseModel or one of its derivatives.</param>
	/// <returns>A string that has an empty value when valid or an error that needs to be corrected.</returns>
	[ApiExplorerSettings(IgnoreApi = true)]
	public string Validate(ImplementationOptionBaseModel opt)
	{
		string validationResult = string.Empty;

		// Trim is called on Name, Description and Acceptability without a null check, so a null
		// field throws here instead of adding a message.
		if (string.IsNullOrEmpty(opt.Name.Trim()))
		{
			validationResult += "Name is required.\n";
		}

		if (string.IsNullOrEmpty(opt.Description.Trim()))
		{
			validationResult += "Description is required.\n";
		}

		if (string.IsNullOrEmpty(opt.Acceptability.Trim()))
		{
			validationResult += "Acceptability is required.\n";
		}

		if (opt.SecurityControlId <= 0)
		{
			validationResult += "Security Control is required.\n";
		}

		// This clears a non-positive ObjectiveId on the caller's model, so validating changes its
		// input.
		if (opt.ObjectiveId <= 0)
		{
			opt.ObjectiveId = null;
		}

		return validationResult;
	}
}
