/*
 * Flat response shape for one risk: a statement, a status, four decimal figures and two nullable
 * assessment dates that default to null.
 */
using System;

namespace Atlas.ResponseModels;

public class RiskByOrganizerResponseModel
{
	public int Id { get; set; }
	public string RiskStatement { get; set; }	
	public string ResidualRisk { get; set; }
	public string Status { get; set; }
	public decimal InherentRiskScore { get; set; }
	public decimal ResidualRiskScore { get; set; }	
	public decimal TargetRiskScore { get; set; }	
	public DateTime? DateLastAssessed { get; set; }		
	public DateTime? NextAssessmentDueDate { get; set; }	
	public decimal FutureCosts { get; set; }	
}
