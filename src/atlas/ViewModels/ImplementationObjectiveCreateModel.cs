/*
 * Input fields for an implementation objective: notes, status, last assessment date and an
 * optional option id. It also carries an ImplementationId, optional control, objective, parent
 * objective and authorization ids, and statement and responsibility texts.
 */
using System;

namespace atlas.ViewModels
{
    public class ImplementationObjectiveCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string Notes { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as default(DateTime).
        /// </summary>
        public DateTime DateLastAssessed { get; set; }
        public int? OptionId { get; set; }
        public int ImplementationId { get; set; }

        public int? SecurityControlId { get; set; }
        public int? ObjectiveId { get; set; }
        public string Statement { get; set; }
        public string CloudResponsibility { get; set; }
        public string CustomerResponsibility { get; set; }
        public bool Inherited { get; set; }
        public int? ParentObjectiveId { get; set; }
        public int? AuthorizationId { get; set; }
        public string Responsibility { get; set; }
    }
}
