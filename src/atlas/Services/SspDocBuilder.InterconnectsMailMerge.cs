using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Syncfusion.DocIO.DLS;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Text.RegularExpressions;
using atlas.ViewModels;

namespace atlas.Services
{
    public partial class SspDocBuilder : ISspDocBuilder
    {
        /// <summary>
        /// Only the first run of digits counts, so "Item 12b3" gives 12 and a label with no digits
        /// gives 0; a run too long for an int makes int.Parse throw.
        /// </summary>
        private static int ExtractNumericPart(string input)
        {
            // Use a regular expression to match the numeric part
            var match = Regex.Match(input, @"\d+");

            // If a match is found, parse it into an integer
            return match.Success ? int.Parse(match.Value) : 0;
        }

        private static dynamic GetDynamicRoleAndAttributes(dynamic role)
        {
            dynamic _passedRole = new ExpandoObject();
            _passedRole.UserName = role.UserName;
            // RoleAttributes must be a TeamRoleDefinitionAttribute, or the cast throws.
            _passedRole.RoleDisplayName = ((TeamRoleDefinitionAttribute)role.RoleAttributes).RoleDisplayName;
            _passedRole.RoleTypeDisplayName = ((TeamRoleDefinitionAttribute)role.RoleAttributes).RoleTypeDisplayName;

            return _passedRole;
        }

        protected void MailMergeInterconnects(string item)
        {
            // When LstInterconnects is null, nothing is merged and the document keeps its
            // interconnection fields.
            if (LstInterconnects != null)
            {
                string entityName = "Interconnects"; // Interconnections table name
                string entityName2 = "PortsProtocols"; // PortsProtocols table name

                // Create a list to hold the filter results
                List<Interconnections> filteredInterconnections = new List<Interconnections>();
                // Port strings are gathered here, but the merge reads its child rows from
                // PortsProtocols.
                List<string> filteredInterconnectionsPorts = new List<string>();

                // Collect each interconnect and its ports/protocols
                foreach (dynamic obj in LstInterconnects)
                {
                    filteredInterconnections.Add(obj.Interconnect);
                    foreach (var item2 in obj.PortProtocol)
                    {
                        filteredInterconnectionsPorts.Add(item2.PortProtocolList);
                    }
                }

                // Create a MailMergeDataSet
                //Create Data Tables to hold fields and values
                MailMergeDataSet dataSet = new MailMergeDataSet();
                MailMergeDataTable datatable = new MailMergeDataTable(entityName, filteredInterconnections);
                dataSet.Add(datatable);

                //2. Define parent child relation 
                List<DictionaryEntry> customRelations = new List<DictionaryEntry>();
                // The empty command marks Interconnects as the top-level group; it has to be added
                // before the child relation.
                DictionaryEntry parentChild = new DictionaryEntry(entityName, string.Empty);
                //Assign parent to list
                customRelations.Add(parentChild);

                if(PortsProtocols != null)
                {
                    // Each PortsProtocols row nests under the Interconnects row whose ID equals
                    // its parentid, so a row with no matching ID is left out.
                    parentChild = new(entityName2, "parentid = %" + entityName + ".ID%");
                    customRelations.Add(parentChild);
                    // PortsProtocols is cast to List<object>, so it must be exactly that list
                    // type; any other collection makes the cast throw.
                    MailMergeDataTable datatable2 = new MailMergeDataTable(entityName2, (List<object>)PortsProtocols);
                    dataSet.Add(datatable2);
                }


                //3. Perform Mail merge nested group
                _passedDoc.MailMerge.ExecuteNestedGroup(dataSet, customRelations);
            }
        }
    }
}
