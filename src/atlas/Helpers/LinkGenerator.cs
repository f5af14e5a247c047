/*
 * Builds a relative link path for a record by mapping its module name to a route segment and
 * appending the record's ID.
 */
namespace atlas.Helpers
{

	public class LinkGenerator
	{
		public LinkGenerator()
		{
		}

		/// <summary>
		/// The module name is lower-cased first, so "Risks" and "risks" both match, and a null
		/// module name throws on ToLower. For example, Generate(42, "Risks", d) returns
		/// "modules/risks/42".
		/// </summary>
		public string Generate(Int32 intID, string strModule, string strDomain) 
		{
			var strRet = "";

			// Some modules route under a segment that differs from their name, such as
			// "workflowinstance" to "modules/workflow/" and "securityprofiles" to
			// "modules/profiles/".
			switch (strModule.ToLower())
			{
				case "tasks":
					strRet += "modules/tasks/";
					break;
				case "workflowinstance":
					strRet += "modules/workflow/";
					break;
				case "threats":
					strRet += "modules/threats/";
					break;
				case "securityplans":
					strRet += "modules/securityplans/";
					break;
				case "securitycontrolimplementations":
					strRet += "/modules/controls/";
					break;
				case "risks":
					strRet += "modules/risks/";
					break;
				case "requirements":
					strRet += "modules/requirements/";
					break;
				case "projects":
					strRet += "modules/projects/";
					break;
				case "policies":
					strRet += "modules/policies/";
					break;
				case "issues":
					strRet += "modules/issues/";
					break;
				case "interconnections":
					strRet += "modules/interconnects/";
					break;
				case "incidents":
					strRet += "modules/incidents/";
					break;
				case "exceptions":
					strRet += "modules/exceptions/";
					break;
				case "datacalls":
					strRet += "modules/datacalls/";
					break;
				case "catalogues":
					strRet += "modules/catalogues/";
					break;
				case "controls":
					strRet += "modules/controls/";
					break;
				case "assets":
					strRet += "modules/assets/";
					break;
				case "securityprofiles":
					strRet += "modules/profiles/";
					break;
				case "assessments":
					strRet += "modules/assessments/";
					break;
				case "causalanalysis":
					strRet += "modules/causals/";
					break;
				case "supplychain":
					strRet += "modules/supplychain/";
					break;
			}

			// A module with no matching case adds no prefix, so an unknown module with ID 7 yields
			// just "7".
			strRet += intID.ToString();

			return strRet;

		}
	}
}
