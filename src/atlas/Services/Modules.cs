/*
 * Holds a fixed list of module name strings, filled in a set order by the constructor and handed
 * out through GetModules. ValidatorService builds a new instance on each check to test whether a
 * parent module name is one of them.
 */
namespace atlas.Services

{

    public class Modules

    {

        /// <summary>
        /// Filled once per instance by the constructor. Names are lowercase and some contain
        /// hyphens; List.Contains matches them exactly and case-sensitively.
        /// </summary>
        private List<string> moduleList = new List<string>();

        public Modules()

        {

            moduleList.Add("assessments");

            moduleList.Add("assessmentplans");

            moduleList.Add("assets");

            moduleList.Add("capabilities");

            moduleList.Add("cases");

            moduleList.Add("catalogues");

            moduleList.Add("causalanalysis");

            moduleList.Add("changes");

            moduleList.Add("components");

            moduleList.Add("datacalls");

            moduleList.Add("exceptions");

            moduleList.Add("evidence");

            moduleList.Add("incidents");

            moduleList.Add("interconnects");

            moduleList.Add("issues");

            moduleList.Add("masterassessments");

            moduleList.Add("policies");

            moduleList.Add("programs");

            moduleList.Add("projects");

            moduleList.Add("questionnaires");

            moduleList.Add("requests");

            moduleList.Add("requirements");

            moduleList.Add("risks");

            moduleList.Add("security-controls");

            moduleList.Add("controls");

            moduleList.Add("securityplans");

            moduleList.Add("profiles");

            moduleList.Add("supplychain");

            moduleList.Add("tasks");

            moduleList.Add("threats");

            moduleList.Add("threat-models");

        }



        /// <summary>
        /// Returns the internal list itself rather than a copy, so a change made by a caller shows
        /// up in later calls on the same instance.
        /// </summary>
        public List<string> GetModules()

        {

            return moduleList;

        }

    }

}
