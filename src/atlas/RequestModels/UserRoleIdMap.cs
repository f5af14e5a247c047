/*
 * Request model that pairs a user id with a role id, both as strings.
 */
namespace Atlas.RequestModels;

public class UserRoleIdMap
{
    public string UserId { get; set; }
    public string RoleId { get; set; } 
}
