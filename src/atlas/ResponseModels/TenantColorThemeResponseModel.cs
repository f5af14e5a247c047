/*
 * Adds the row id plus creator and updater names, ids and nullable timestamps to the base theme
 * fields, and is exposed as an IBaseResponseModel.
 */
using System;

using Atlas.Application.Models.Base;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.ResponseModels;

public class TenantColorThemeResponseModel : TenantColorThemeBaseModel, IBaseResponseModel
{
	public int Id { get; set; }
	public string CreatedBy { get; set; }  
	public string CreatedById { get; set; }  
	public DateTime? DateCreated { get; set; }
	public string LastUpdatedBy { get; set; }
	public string LastUpdatedById { get; set; }
	public DateTime? DateLastUpdated { get; set; }
}
