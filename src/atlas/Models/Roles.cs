using System.ComponentModel;

namespace atlas.Models
{
    /// <summary>
    /// Roles and role-scoped areas as the code names them; a role's Description is the Name of its
    /// seeded role (AtlasBuilder compares the request's role claims with Administrator's).
    /// </summary>
    public enum Roles
    {
        [Description("Administrator")]
        Administrator,
        AdminAccess,
        Approver,
        FullUser,
        SSPReadOnlyUser,
        SSPAuthorOnlyUser,
        DataCalls,
        Exceptions,
        Interconnections,
        Issues,
        SafetyIncidents
    }
}
