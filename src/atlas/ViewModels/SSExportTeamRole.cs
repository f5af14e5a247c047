namespace atlas.ViewModels
{
    /// <summary>
    /// Attribute that describes a team role: its type, display name and whether it counts as
    /// assessor, ISSM or AO.
    /// </summary>
    public class TeamRoleDefinitionAttribute : Attribute
    {
        /// <summary>
        /// Description attributes on the members supply the text shown for each role type.
        /// </summary>
        public enum EnumTeamRoleType
        {
            [System.ComponentModel.Description("Functional Role")]
            Functional,
            [System.ComponentModel.Description("Cyber Role")]
            Cyber,
            [System.ComponentModel.Description("RACI Matrix")]
            Raci,
            [System.ComponentModel.Description("Assessor Validator")]
            Assessor_Validator

        }
        public string RoleDisplayName { get; set; }
        public bool IsAssessorRole { get; set; }
        public bool IsISSMRole { get; set; }
        public bool IsAORole { get; set; }
        /// <summary>
        /// Computed on every read from RoleType through its Description, so it has no setter.
        /// </summary>
        public string RoleTypeDisplayName { get { return GetEnumDescription(RoleType); } }
        public EnumTeamRoleType RoleType { get; set; }

        /// <summary>
        /// Every argument is optional because attribute constructors are often called with only a
        /// few named values; the defaults give a functional role with an empty name and no special
        /// flags. The three flags mark the assessor roles, the ISSM and the AO.
        /// </summary>
        public TeamRoleDefinitionAttribute(EnumTeamRoleType roleType = EnumTeamRoleType.Functional, string roleDisplayName = "", bool isAssessorRole = false, bool isISSMRole = false, bool isAORole = false)
        {
            RoleType = roleType;
            RoleDisplayName = roleDisplayName;
            IsAssessorRole = isAssessorRole;
            IsISSMRole = isISSMRole;
            IsAORole = isAORole;
        }

        /// <summary>
        /// Returns a member's Description text, or its plain name when it has none. For example,
        /// Cyber gives "Cyber Role".
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            // An enum value that matches no declared member, such as a cast number, yields no
            // field, so the next line would throw.
            var fieldInfo = value.GetType().GetField(value.ToString());
            var attributes = fieldInfo.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false) as System.ComponentModel.DescriptionAttribute[];
            if (attributes != null && attributes.Any())
            {
                return attributes.First().Description;
            }
            return value.ToString();
        }

    }
    /// <summary>
    /// One team member row for a plan export, holding the role definition that applies to it.
    /// </summary>
    public class SSExportTeamRole
    {
        /// <summary>
        /// Public fields rather than properties, so property-only binding or serialization would
        /// skip them.
        /// </summary>
        public string MemberId;
        public string? UserName;
        public string? RoleTypeDisplayName;
        public string? RoleName;
        public TeamRoleDefinitionAttribute attributes;
    }
}
