/*
 * Narrows entity queries for reports. Each nested class takes an IQueryable, adds a Where on one
 * field chosen by a string key, orders by that same field and returns the composed query without
 * running it. Assessments, Tasks and DataCalls keep rows whose chosen date lies between dtStart
 * and dtEnd, with both ends included. Issues keeps rows whose chosen integration identifier is
 * non-empty and sorts them by DueDate. The classes share no state, so callers can chain more
 * operators before executing the result.
 */
using atlas.Models;
using System;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;

namespace atlas.Services
{
    public static class ReportingService
    {
        /// <summary>
        /// Date-range filter for assessments. Keys are matched case-sensitively, so "DateCreated"
        /// or "PlannedStart" fall through every case.
        /// </summary>
        public static class Assessments
        {
            /// <summary>
            /// When dateField is null or matches none of the five camel-case keys, the input query
            /// comes back as given, with no filter and no ordering added. An unrecognised key
            /// therefore yields every row of the source rather than none.
            /// </summary>
            public static IQueryable<Models.assessments> FilterWithinRange(IQueryable<Models.assessments> query, string dateField, DateTime dtStart, DateTime dtEnd)
            {
                switch (dateField)
                {
                    // Both bounds are inclusive: a row stamped exactly at dtEnd is kept, but if
                    // dtEnd carries a time of 00:00, rows later on that same day are dropped.
                    case "dateCreated":
                        query = query.Where(t => t.DateCreated >= dtStart && t.DateCreated <= dtEnd)
                            .OrderBy(x => x.DateCreated);
                        break;
                    case "actualFinish":
                        query = query.Where(t => t.ActualFinish >= dtStart && t.ActualFinish <= dtEnd)
                            .OrderBy(x => x.ActualFinish);
                        break;
                    case "dateLastUpdated":
                        query = query.Where(t => t.DateLastUpdated >= dtStart && t.DateLastUpdated <= dtEnd)
                            .OrderBy(x => x.DateLastUpdated);
                        break;
                    case "plannedFinish":
                        query = query.Where(t => t.PlannedFinish >= dtStart && t.PlannedFinish <= dtEnd)
                            .OrderBy(x => x.PlannedFinish);
                        break;
                    case "plannedStart":
                        query = query.Where(t => t.PlannedStart >= dtStart && t.PlannedStart <= dtEnd)
                            .OrderBy(x => x.PlannedStart);
                        break;
                }

                // Each case reassigns query, and that reassignment is what carries the Where and
                // OrderBy into the returned value. Without it the composed operators would be
                // discarded.
                return query;
            }
        }

        /// <summary>
        /// Same pattern for tasks with four keys. Here "dateClosed" and "dueDate" map onto the
        /// lower-camel properties dateClosed and dueDate.
        /// </summary>
        public static class Tasks
        {
            public static IQueryable<Models.tasks> FilterWithinRange(
                IQueryable<Models.tasks> query,
                string dateField,
                DateTime dtStart,
                DateTime dtEnd
            )
            {
                // An unmatched or null key skips every case, and the caller's query is returned
                // unchanged.
                switch (dateField)
                {
                    case "dateCreated":
                        query = query.Where(t => t.DateCreated >= dtStart && t.DateCreated <= dtEnd)
                            .OrderBy(x => x.DateCreated);
                        break;
                    case "dateLastUpdated":
                        query = query.Where(t => t.DateLastUpdated >= dtStart && t.DateLastUpdated <= dtEnd)
                            .OrderBy(x => x.DateLastUpdated);
                        break;
                    case "dateClosed":
                        query = query.Where(t => t.dateClosed >= dtStart && t.dateClosed <= dtEnd)
                            .OrderBy(x => x.dateClosed);
                        break;
                    case "dueDate":
                        query = query.Where(t => t.dueDate >= dtStart && t.dueDate <= dtEnd)
                            .OrderBy(x => x.dueDate);
                        break;
                }

                return query;
            }
        }
        /// <summary>
        /// Date-range filter for data calls over five keys, built the same way as the other date
        /// filters.
        /// </summary>
        public static class DataCalls
        {
            public static IQueryable<Models.datacalls> FilterWithinRange(
                IQueryable<Models.datacalls> query,
                string dateField,
                DateTime dtStart,
                DateTime dtEnd
            )
            {
                switch (dateField)
                {
                    case "dateCreated":
                        query = query.Where(t => t.DateCreated >= dtStart && t.DateCreated <= dtEnd)
                            .OrderBy(x => x.DateCreated);
                        break;
                    case "dateLastUpdated":
                        query = query.Where(t => t.DateLastUpdated >= dtStart && t.DateLastUpdated <= dtEnd)
                            .OrderBy(x => x.DateLastUpdated);
                        break;
                    case "dateRequested":
                        query = query.Where(t => t.DateRequested >= dtStart && t.DateRequested <= dtEnd)
                            .OrderBy(x => x.DateRequested);
                        break;
                    // The key is "dueDate" but the property compared is DateDue. A caller passing
                    // "dateDue" therefore reaches no case and receives the query unfiltered.
                    case "dueDate":
                        query = query.Where(t => t.DateDue >= dtStart && t.DateDue <= dtEnd)
                            .OrderBy(x => x.DateDue);
                        break;
                    case "dateCompleted":
                        query = query.Where(t => t.DateCompleted >= dtStart && t.DateCompleted <= dtEnd)
                            .OrderBy(x => x.DateCompleted);
                        break;
                }

                return query;
            }

        }
        /// <summary>
        /// Keeps issues linked to one external source, judged by whether that source's identifier
        /// column holds a value.
        /// </summary>
        public static class Issues
        {
            /// <summary>
            /// Unlike the date filters, an unknown field gives an empty result instead of the
            /// untouched query. A null integrationField throws at the ToLower call, since nothing
            /// checks it first.
            /// </summary>
            public static IQueryable<Models.issues> FilterIntegrationField(
                IQueryable<Models.issues> query,
                string integrationField
            )
            {
                // Lower-casing makes the match case-insensitive: "JiraId", "JIRAID" and "jiraid"
                // all reach the first case.
                switch (integrationField.ToLower())
                {
                    // IsNullOrEmpty drops both null and empty-string ids. Every branch orders by
                    // DueDate ascending, not by the identifier it tested.
                    case "jiraid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.JiraId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "servicenowid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.ServiceNowId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "salesforceid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.SalesforceId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "prismaid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.PrismaId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "qualysid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.QualysId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "defenderid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.DefenderId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "defenderalertid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.DefenderAlertId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "defendercloudid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.DefenderCloudId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "tenableid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.TenableId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "tenablenessusid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.TenableNessusId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "burpid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.BurpId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "pluginid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.PluginId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "cve":
                        query = query.Where(t => !string.IsNullOrEmpty(t.CVE))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "wizid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.WizId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "wizcicdscanid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.WizCicdScanId))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "wizcicdscanvuln":
                        query = query.Where(t => !string.IsNullOrEmpty(t.WizCicdScanVuln))
                            .OrderBy(x => x.DueDate);
                        break;
                    case "sonarqubeissueid":
                        query = query.Where(t => !string.IsNullOrEmpty(t.SonarQubeIssueId))
                            .OrderBy(x => x.DueDate);
                        break;
                    default:
                        // The empty sequence wrapped by AsQueryable is an in-memory source that no
                        // longer refers to the caller's query provider. Any operators chained onto
                        // it later run in memory over zero rows.
                        return Enumerable.Empty<issues>().AsQueryable();
                }

                // Reached only from a matched case, so the returned query always carries one
                // identifier filter and the DueDate ordering.
                return query;
            }

        }

    }
}
