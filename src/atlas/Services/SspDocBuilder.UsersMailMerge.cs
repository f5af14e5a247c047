/*
 * Fills nested mail-merge regions in the passed document with team members and their role details,
 * choosing which roles qualify from the given item key. The key adds a suffix to the member and
 * role group names and picks a role filter. Each qualifying role adds its member row and its
 * role-detail row, skipping entries already collected. The two tables and a filter linking role
 * rows to their member by user name then go to one nested-group merge.
 */
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Newtonsoft.Json;
using Syncfusion.DocIO.DLS;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using static atlas.ViewModels.TeamRoleDefinitionAttribute;
using atlas.ViewModels;

namespace atlas.Services
{
    public partial class SspDocBuilder : ISspDocBuilder
    {
        protected void MailMergeUsers(string item)
        {
            var memberLabel = "Members";
            var rolesLabel = "Roles";
            var suffix = string.Empty;

            // For example, "USERS.ASSESSORS" gives the group names "MembersAssessors" and
            // "RolesAssessors"; any other key leaves the plain names "Members" and "Roles".
            switch (item)
            {
                case "USERS.NORACI":
                    suffix = "NoRaci";
                    break;
                case "USERS.ASSESSORS":
                    suffix = "Assessors";
                    break;
                case "USERS.TESTRESULTS":
                    suffix = "TestResults";
                    break;
            }

            memberLabel += suffix;
            rolesLabel += suffix;

            var ds = new MailMergeDataSet();
            var tempMembers = TeamMemberData.Members.ToList();
            var tempRoles = new List<ExpandoObject>();
            var tempRoleDisplayValues = new List<ExpandoObject>();
            var mergeFieldValues = new List<DictionaryEntry>();

            // A key not listed here collects no roles, so both tables are merged empty.
            switch (item)
            {
                case "USERS.NORACI":
                    foreach (dynamic role in TeamMemberData.Roles)
                    {
                        // NoRaci should never populate for the validator role since its attributes say it can see everything
                        if (((TeamRoleDefinitionAttribute)role.RoleAttributes).RoleType != EnumTeamRoleType.Assessor_Validator)
                        {
                            // First throws if no member has this role's user name, so each role
                            // must belong to a listed member.
                            var roleDisplay = tempMembers.Where(x => ((dynamic)x).UserName == role.UserName).First();

                            // A member holding several qualifying roles is found as the same list
                            // element each time, so only one member row is added.
                            if (!tempRoles.Contains(roleDisplay))
                            {
                                tempRoles.Add(roleDisplay);
                            }

                            dynamic roleDisplayValue = GetDynamicRoleAndAttributes(role);

                            if (!tempRoleDisplayValues.Contains(roleDisplayValue))
                            {
                                tempRoleDisplayValues.Add(roleDisplayValue);
                            }
                        }
                    }
                    break;
                case "USERS.ASSESSORS":
                    foreach (dynamic role in TeamMemberData.Roles)
                    {
                        // Only roles whose attributes mark them as assessor roles are kept here.
                        if (((TeamRoleDefinitionAttribute)role.RoleAttributes).IsAssessorRole)
                        {
                            var roleDisplay = tempMembers.Where(x => ((dynamic)x).UserName == role.UserName).First();

                            if (!tempRoles.Contains(roleDisplay))
                            {
                                tempRoles.Add(roleDisplay);
                            }

                            dynamic roleDisplayValue = GetDynamicRoleAndAttributes(role);

                            if (!tempRoleDisplayValues.Contains(roleDisplayValue))
                            {
                                tempRoleDisplayValues.Add(roleDisplayValue);
                            }
                        }
                    }
                    break;
                case "USERS.TESTRESULTS":
                    foreach (dynamic role in TeamMemberData.Roles)
                    {
                        // Only ISSM or AO roles go on; every other role is skipped.
                        if (!((TeamRoleDefinitionAttribute)role.RoleAttributes).IsISSMRole && !((TeamRoleDefinitionAttribute)role.RoleAttributes).IsAORole)
                        {
                            continue;
                        }

                        var roleDisplay = tempMembers.Where(x => ((dynamic)x).UserName == role.UserName).First();

                        if (!tempRoles.Contains(roleDisplay))
                        {
                            tempRoles.Add(roleDisplay);
                        }

                        dynamic roleDisplayValue = GetDynamicRoleAndAttributes(role);

                        if (!tempRoleDisplayValues.Contains(roleDisplayValue))
                        {
                            tempRoleDisplayValues.Add(roleDisplayValue);
                        }
                    }
                    break;
            }

            // The member group gets an empty filter, so it merges every collected member.
            DictionaryEntry memberMergeField = new DictionaryEntry(memberLabel, string.Empty);
            mergeFieldValues.Add(memberMergeField);

            // This filter ties each role row to its parent member; with the suffix "NoRaci" it
            // reads "UserName = %MembersNoRaci.UserName%".
            DictionaryEntry roleMergeField = new DictionaryEntry(rolesLabel, "UserName = %" + memberLabel + ".UserName%");
            mergeFieldValues.Add(roleMergeField);

            // The table names equal the group labels, matching the keys used in the filter entries
            // above.
            var memberDt = new MailMergeDataTable(memberLabel, tempRoles);
            var roleDt = new MailMergeDataTable(rolesLabel, tempRoleDisplayValues);

            ds.Add(memberDt);
            ds.Add(roleDt);

            // The merge writes its result into _passedDoc itself; nothing is returned.
            _passedDoc.MailMerge.ExecuteNestedGroup(ds, mergeFieldValues);

        }
    }
}
