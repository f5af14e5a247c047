/*
 * Summarises one risk for a scenario view: statement, residual rating and status, three decimal
 * scores, assessment dates, future costs and parent linkage.
 */
using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.ResponseModels
{
    public class RiskByScenarioResponseModel 
    {
        public int Id { get; set; }
        public string RiskStatement { get; set; }
        public string  ResidualRisk { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// The scores and FutureCosts are decimals that default to 0, so an unscored risk reads as
        /// 0 rather than null.
        /// </summary>
        public decimal InherentRiskScore { get; set; }
        public decimal ResidualRiskScore { get; set; }
        public decimal TargetRiskScore { get; set; }
        public DateTime? DateLastAssessed { get; set; }
        public DateTime? NextAssessmentDueDate { get; set; }
        public decimal FutureCosts { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
    }
}
