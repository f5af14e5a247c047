/*
 * Holds a fixed table of user-facing modules, each with a display name, navigation name, plural,
 * URL-style value and numeric id, and provides lookups over such a list. GenerateModuleList builds
 * a new list on each call. The Find methods take that list as an argument instead of reading
 * instance state, so any instance, even one with empty properties, can serve to call them. The ids
 * use the same numbering as ModuleIdentification, for example 14 for Risk here and for risks
 * there.
 */
namespace atlas.Helpers
{
    /// <summary>
    /// Each instance is one row of the module table; the same class also carries the methods that
    /// build and search the table.
    /// </summary>
    public class ModuleBasicInfo
    {
        public string? ModuleName { get; set; }
        public string? NavigationName { get; set; }
        public string? PluralName { get; set; }
        /// <summary>
        /// Values are lowercase and some contain hyphens (security-controls, threat-models), so
        /// FindByValue needs the exact form.
        /// </summary>
        public string? ModuleValue { get; set; }
        /// <summary>
        /// The ids are not contiguous: 1, 4, 17, 20 to 23, 26, 27, 29, 30, 32 and 34 have no entry,
        /// so FindById returns null for them.
        /// </summary>
        public int ModuleId { get; set; }

        /// <summary>
        /// Returns 24 entries, ordered by ModuleName except that Task comes last. Changes to the
        /// returned list do not affect later calls.
        /// </summary>
        public List<ModuleBasicInfo> GenerateModuleList()
        {
            var lstModules = new List<ModuleBasicInfo>();

            lstModules.Add(new ModuleBasicInfo { ModuleName = "Assessment", NavigationName = "Assessments", PluralName = "Assessments", ModuleValue = "assessments", ModuleId = 2 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Assessment Plan", NavigationName = "Assessment Plans", PluralName = "Assessment Plans", ModuleValue = "assessmentplans", ModuleId = 33 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Asset", NavigationName = "Assets", PluralName = "Assets", ModuleValue = "assets", ModuleId = 3 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Capabilities", NavigationName = "Capabilities", PluralName = "Capabilities", ModuleValue = "capabilities", ModuleId = 37 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Case", NavigationName = "Cases", PluralName = "Cases", ModuleValue = "cases", ModuleId = 28 });
            // NavigationName here is "Causal", which differs from both ModuleName and PluralName,
            // so a lookup by navigation name must use that exact text.
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Causal Analysis", NavigationName = "Causal", PluralName = "Causal Analysis", ModuleValue = "causalanalysis", ModuleId = 24 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Change", NavigationName = "Changes", PluralName = "Changes", ModuleValue = "changes", ModuleId = 31 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Control Implementation", NavigationName = "Controls", PluralName = "Control Implementations", ModuleValue = "controls", ModuleId = 15 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Data Call", NavigationName = "DataCalls", PluralName = "Data Calls", ModuleValue = "datacalls", ModuleId = 6 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Exception", NavigationName = "Exceptions", PluralName = "Exceptions", ModuleValue = "exceptions", ModuleId = 7 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Incident", NavigationName = "Incidents", PluralName = "Incidents", ModuleValue = "incidents", ModuleId = 8 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Interconnect", NavigationName = "Interconnects", PluralName = "Interconnects", ModuleValue = "interconnects", ModuleId = 9 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Issue", NavigationName = "Issues", PluralName = "Issues", ModuleValue = "issues", ModuleId = 10 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Policy", NavigationName = "Policies", PluralName = "Policies", ModuleValue = "policies", ModuleId = 11 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Program", NavigationName = "Programs", PluralName = "Programs", ModuleValue = "programs", ModuleId = 36 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Project", NavigationName = "Projects", PluralName = "Projects", ModuleValue = "projects", ModuleId = 12 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Requirement", NavigationName = "Requirements", PluralName = "Requirements", ModuleValue = "requirements", ModuleId = 13 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Risk", NavigationName = "Risks", PluralName = "Risks", ModuleValue = "risks", ModuleId = 14 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Security Control", NavigationName = "SecurityControls", PluralName = "Security Controls", ModuleValue = "security-controls", ModuleId = 5 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Security Plan", NavigationName = "SecurityPlans", PluralName = "Security Plans", ModuleValue = "securityplans", ModuleId = 16 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Supply Chain", NavigationName = "SupplyChain", PluralName = "Supply Chain", ModuleValue = "supplychain", ModuleId = 25 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Threat", NavigationName = "Threats", PluralName = "Threats", ModuleValue = "threats", ModuleId = 19 });
            // NavigationName has a space here and in Assessment Plans, while most others are
            // joined, such as SecurityPlans.
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Threat Model", NavigationName = "Threat Models", PluralName = "Threat Models", ModuleValue = "threat-models", ModuleId = 35 });
            lstModules.Add(new ModuleBasicInfo { ModuleName = "Task", NavigationName = "Tasks", PluralName = "Tasks", ModuleValue = "tasks", ModuleId = 18 });

            return lstModules;
        }

        /// <summary>
        /// List.Find returns the first entry whose ModuleName equals strModule by case-sensitive
        /// ordinal comparison, or null. A null strModule matches no generated entry because all
        /// have names.
        /// </summary>
        public ModuleBasicInfo? FindByModuleName(string? strModule, List<ModuleBasicInfo> modules)
        {
            return modules.Find(x => x.ModuleName == strModule);
        }

        public ModuleBasicInfo? FindByNavigationName(string strNavigation, List<ModuleBasicInfo> modules)
        {
            // Uses the same first-match, case-sensitive rule; "securityplans" would not match
            // "SecurityPlans".
            return modules.Find(x => x.NavigationName == strNavigation);
        }

        public ModuleBasicInfo? FindByValue(string strValue, List<ModuleBasicInfo> modules)
        {
            return modules.Find(x => x.ModuleValue == strValue);
        }

        /// <summary>
        /// For example, 33 returns Assessment Plan and 4 returns null.
        /// </summary>
        public ModuleBasicInfo? FindById(int intID, List<ModuleBasicInfo> modules)
        {
            return modules.Find(x => x.ModuleId == intID);
        }
    }
}
