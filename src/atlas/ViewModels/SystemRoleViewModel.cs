/*
 * Models for security plan roles. SystemRoleCreateModel and SystemRoleViewModel describe a role
 * tied to a plan by SecurityPlanId, and the External pair links a stakeholder to a role by
 * StakeholderId and RoleId. Each view model repeats its create model's fields and adds display
 * text and audit fields.
 */
namespace atlas.ViewModels
{
    public class SystemRoleCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        /// <summary>
        /// RoleName and FedrampRoleId are declared without ?, unlike the optional strings after
        /// them.
        /// </summary>
        public string RoleName { get; set; }
        public string FedrampRoleId { get; set; }
        /// <summary>
        /// A role may carry AssignedUserId, ExternalUserId, both or neither; nothing in this class
        /// ties the two together.
        /// </summary>
        public string? AssignedUserId { get; set; }
        public string? ExternalUserId { get; set; }
        public string? RoleType { get; set; }
        public string? AccessLevel { get; set; }
        public string? SensitivityLevel { get; set; }
        public string? PrivilegeDescription { get; set; }
        public string? Functions { get; set; }
        /// <summary>
        /// SecurityPlanId is an int, so an unset value is 0.
        /// </summary>
        public int SecurityPlanId { get; set; }
        public bool IsPublic { get; set; }
    }
    public class SystemRoleViewModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string RoleName { get; set; }
        public string FedrampRoleId { get; set; }
        public string? AssignedUser { get; set; }
        public string? AssignedUserId { get; set; }
        public string? ExternalUserId { get; set; }
        public string? RoleType { get; set; }
        public string? AccessLevel { get; set; }
        public string? SensitivityLevel { get; set; }
        public string? PrivilegeDescription { get; set; }
        public string? Functions { get; set; }
        public int SecurityPlanId { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }

    public class SystemRoleExternalCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int StakeholderId { get; set; }
        public int RoleId { get; set; }
    }
    /// <summary>
    /// Stakeholder and Role hold display text for StakeholderId and RoleId.
    /// </summary>
    public class SystemRoleExternalViewModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string? Stakeholder { get; set; }
        public int StakeholderId { get; set; }
        public string? Role { get; set; }
        public int RoleId { get; set; }

        /// <summary>
        /// These audit fields, as in the other view models, are absent from
        /// SystemRoleExternalCreateModel.
        /// </summary>
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
